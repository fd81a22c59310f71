/*
 * Keeps program-wide report, template and output settings in static fields that any code can read
 * without an instance. The static constructor fills every field through Default, so the fields
 * hold usable values before any configuration is read. Template paths come from DeviceReports, and
 * output folders are built under the user folder. OnConfig then moves each field to or from an
 * XmlConfig under a fixed key, with the direction chosen by the mode.
 */
using System.IO;
using Norletec;
using Norletec.Instruments.Ppid;
using Norletec.Office.Files;

namespace Ppid.Pages {
    /// <summary>
    /// Class that stores all program settings.
    /// </summary>
    public static class ProgramSettings {

        // Settings report template path.
        public static string TemplateSettingsPath;

        // Logging templates location.
        public static string TemplateLoggingDataAutoPath;
        public static string TemplateLoggingDataManualPath;
        public static string TemplateLoggingAlarmPath;
        public static string TemplateLoggingEventPath;
        public static string TemplateLoggingErrorPath;

        // Report program settings.
        public static string ReportOutputFolder;
        public static string ReportApplicationPath;
        public static bool ReportOpenAfterSaving;

        // Maps Viewer template path.
        public static string TemplateMapsViewerPath;

        // Realtime data output folder.
        public static string OnlineDataOutputFolder;

        // Commands responses output folder.
        public static string ResponsesOutputFolder;


        /// <summary>
        /// Constructor.
        /// </summary>
        static ProgramSettings() {
            // Runs before the first use of any member of the class, so the fields never start out
            // null from lack of setup.
            Default();
        }


        /// <summary>
        /// Every field is overwritten, so calling this after OnConfig has loaded values discards
        /// them.
        /// </summary>
        public static void Default() {
            
            TemplateSettingsPath = DeviceReports.TemplateSettingsPath;

            TemplateLoggingDataAutoPath = DeviceReports.TemplateLoggingDataAutoPath;
            TemplateLoggingDataManualPath = DeviceReports.TemplateLoggingDataManualPath;
            TemplateLoggingAlarmPath = DeviceReports.TemplateLoggingAlarmPath;
            TemplateLoggingEventPath = DeviceReports.TemplateLoggingEventPath;
            TemplateLoggingErrorPath = DeviceReports.TemplateLoggingErrorPath;

            // Only the path string is built here; no directory is created.
            ReportOutputFolder = Path.Combine(Norletec.Program.UserFolder, "Reports");

            // Look for excel path
            string viewerPath = Programs.FindExcelViewerPath();
            string appPath = Programs.FindExcelPath();

            // Starts as an empty string, so this setting is never null even when no spreadsheet
            // program is found.
            ReportApplicationPath = "";
            // Excel wins over the viewer: if both are found, appPath is used; if only the viewer
            // is found, viewerPath is used; if neither is found, the setting stays "".
            if (null != appPath)
            {
                ReportApplicationPath = appPath;
            }
            else if (null != viewerPath)
            {
                ReportApplicationPath = viewerPath;
            }
            ReportOpenAfterSaving = false;

            TemplateMapsViewerPath = DeviceReports.TemplateMapsViewerPath;

            OnlineDataOutputFolder = Path.Combine(Norletec.Program.UserFolder, "OnlineData");
            ResponsesOutputFolder = Path.Combine(Norletec.Program.UserFolder, "Responses");
        }


        /// <summary>
        /// Each call passes the field by ref, so one list of keys serves both reading into the
        /// fields and writing them out, depending on mode.
        /// </summary>
        public static void OnConfig(XmlConfig config, ReadWriteMode mode) {

            config.Access(mode, "programsettings/templatesettingspath", ref TemplateSettingsPath);

            // The key text, not the field name, names the value in the XML, so this key differs
            // from its field and must stay as it is to match existing files.
            config.Access(mode, "programsettings/templateloggingdatapath", ref TemplateLoggingDataAutoPath);
            config.Access(mode, "programsettings/templateloggingmanualpath", ref TemplateLoggingDataManualPath);
            config.Access(mode, "programsettings/templateloggingalarmpath", ref TemplateLoggingAlarmPath);
            config.Access(mode, "programsettings/templateloggingeventpath", ref TemplateLoggingEventPath);
            config.Access(mode, "programsettings/templateloggingerrorpath", ref TemplateLoggingErrorPath);

            config.Access(mode, "programsettings/reportoutputfolder", ref ReportOutputFolder);
            config.Access(mode, "programsettings/reportapplicationpath", ref ReportApplicationPath);
            // This key is spelled differently from the field name and is kept as is for the same
            // reason.
            config.Access(mode, "programsettings/reportopensaftersaving", ref ReportOpenAfterSaving);

            config.Access(mode, "programsettings/templatemapsviewerpath", ref TemplateMapsViewerPath);

            config.Access(mode, "programsettings/onlinedataoutputfolder", ref OnlineDataOutputFolder);
            config.Access(mode, "programsettings/responsesoutputfolder", ref ResponsesOutputFolder);
        }
    }
}
