/*
 * Fills the hooks of PageLoggingBase for the manual data log. OnReadData passes
 * Device.LoggingManual by ref to the base ReadData, together with a label and the start time. The
 * report hooks build a path labelled "manual data" and fill the manual template through
 * DeviceReports. Like the automatic data page, it sets _AllowMapsViewing and adds no sort after
 * reading.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Norletec.IO;

using Norletec.Instruments.Ppid;

namespace Ppid.Pages
{
    [ToolboxItem(false)]
    public class PageLoggingDataManual : PageLoggingBase
    {
        /// <summary>
        /// Left null, because InitializeComponent creates no components, so Dispose only calls the
        /// base.
        /// </summary>
        private IContainer components;

        #region Constructor

        /// <summary>
        /// Initialisiert ein neues Objekt vom Typ PageLoggingDataManual.
        /// </summary>
        public PageLoggingDataManual()
        {
            InitializeComponent();

            _AllowMapsViewing = true;
        }

        #endregion

        #region public Methods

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
            // PageLoggingDataManual
            // 
            this.Name = "PageLoggingDataManual";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected override bool OnReadData(out LoggingData data, DateTime begin)
        {
            // data is an out parameter, so it must be assigned before it can be passed by ref. It
            // starts as the log already held by Device, and ReadData may replace it.
            data = Device.LoggingManual;
            return ReadData("manual logging storage", begin, ref data);
        }

        protected override string OnCreateReportPath(System.DateTime time)
        {
            string outputpath = DeviceReports.CreatePath(Device, ProgramSettings.ReportOutputFolder, "manual data", time);
            return outputpath;
        }

        protected override void OnCreateReport(string outputpath, System.DateTime time)
        {
            // The template path comes from program settings. The output path is used as passed in
            // and is not rebuilt here.
            string inputpath = ProgramSettings.TemplateLoggingDataManualPath;
            DeviceReports.CreateLoggingDataManual(Device, inputpath, outputpath, time);
        }
    }
}
