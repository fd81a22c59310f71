/*
 * Fills the hooks of PageLoggingBase for the instrument's automatic data log, which OnReadData
 * takes from the shared PageDeviceBase.Device. Unlike the alarm, error and event pages, it adds no
 * sort after reading, and it sets the inherited _AllowMapsViewing flag.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Norletec.Instruments.Ppid;
namespace Ppid.Pages
{
	/// <summary>
	/// Page for data logging storage control.
	/// </summary>
	[ToolboxItem(false)]		
	public class PageLoggingDataAuto : PageLoggingBase
	{
		/// <summary>
		/// InitializeComponent assigns no components, so this stays null and Dispose only passes on
		/// to the base.
		/// </summary>
		private IContainer components = null;
		/// <summary>
		/// Override for data reading process.
		/// </summary>
		/// <param name="data">Read data.</param>
		/// <returns>Returns true if data reading process was successfully complited.</returns>
		protected override bool OnReadData( out LoggingData data, DateTime begin )
		{
			// most recent data
			data = PageDeviceBase.Device.LoggingAuto;			
			// return data reading progress
			return ReadData( "data logging storage", begin, ref data );
		}
		protected override string OnCreateReportPath(DateTime time)
		{
			// PageDeviceBase.Device is static and null until a read on the device page succeeds;
			// it is set back to null when a read fails.
			return DeviceReports.CreatePath( PageDeviceBase.Device, ProgramSettings.ReportOutputFolder, @"logging data", time);
		}
		protected override void OnCreateReport(string outputpath, DateTime time)
		{
			string template = ProgramSettings.TemplateLoggingDataAutoPath;
			DeviceReports.CreateLoggingDataAuto( PageDeviceBase.Device, template, outputpath, time );
		}				
		public PageLoggingDataAuto()
		{			
			// The flag is set in the constructor right after the designer code, so it is already
			// in place before the page is first entered.
			InitializeComponent();
			// enable map display
			_AllowMapsViewing = true;
		}
		protected override void OnEnterPage()
		{
			base.OnEnterPage();
		}
		protected override void OnLeavePage()
		{
			base.OnLeavePage();
		}
		protected override void OnConfig( Norletec.XmlConfig config, Norletec.ReadWriteMode mode, string xsection )
		{
			base.OnConfig( config, mode, xsection );
		}
		protected override void OnIdle()
		{
			base.OnIdle();
		}
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Designer generated code
        private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// PageLoggingDataAuto
			// 
			this.Name = "PageLoggingDataAuto";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
