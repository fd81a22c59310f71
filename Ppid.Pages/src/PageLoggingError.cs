/*
 * Fills the hooks of PageLoggingBase for the instrument's error log. It is the one logging page
 * that the ServicePages example adds to its main window. OnReadData passes Device.LoggingError
 * through the base ReadData, and OnReadDataComplete reorders the grid. The report hooks label the
 * file "logging error" and use the error template.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Norletec.IO;

using Norletec.Instruments.Ppid;

namespace Ppid.Pages
{
    [ToolboxItem(false)]
    public class PageLoggingError : PageLoggingBase
    {
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose only calls the
        /// base.
        /// </summary>
        private IContainer components;

        #region Constructor

        /// <summary>
        /// Initialisiert ein neues Objekt vom Typ PageLoggingError.
        /// </summary>
        public PageLoggingError()
        {
            InitializeComponent();
        }

        #endregion

        #region public Methods

        /// <summary>
        /// This override and the next three only call the base.
        /// </summary>
        protected override void OnEnterPage()
        {
            base.OnEnterPage();
        }

        protected override void OnLeavePage()
        {
            base.OnLeavePage();
        }

        protected override void OnConfig(Norletec.XmlConfig config, Norletec.ReadWriteMode mode, string xsection)
        {
            base.OnConfig(config, mode, xsection);

        }

        protected override void OnIdle()
        {
            base.OnIdle();
        }

        #endregion

        #region protected Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PageLoggingError
            // 
            this.Name = "PageLoggingError";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected override bool OnReadData(out LoggingData data, DateTime begin)
        {
            data = Device.LoggingError;
            // Returns the result of ReadData unchanged, so a false from the base read becomes this
            // page's result.
            return ReadData("error logging storage", begin, ref data);
        }

        protected override void OnReadDataComplete(DataGridView gridview, LoggingData data)
        {
            // Uses the same ordering as the alarm and event pages: the second column (index 1),
            // largest first. The grid needs at least two columns.
            gridview.Sort(gridview.Columns[1], ListSortDirection.Descending);
        }

        protected override string OnCreateReportPath(System.DateTime time)
        {
            string outputpath = DeviceReports.CreatePath(Device, ProgramSettings.ReportOutputFolder, "logging error", time);
            return outputpath;
        }

        protected override void OnCreateReport(string outputpath, System.DateTime time)
        {
            string inputpath = ProgramSettings.TemplateLoggingErrorPath;
            DeviceReports.CreateLoggingError(Device, inputpath, outputpath, time);
        }
    }
}
