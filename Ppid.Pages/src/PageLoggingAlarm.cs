/*
 * Fills the hooks of PageLoggingBase for the instrument's alarm log. OnReadData takes the alarm
 * log from the shared PageDeviceBase.Device and hands it, with a label and the start time, to the
 * base ReadData. OnReadDataComplete then reorders the filled grid, and the report hooks pass the
 * same Device to DeviceReports with the alarm template.
 */
using System;
using System.ComponentModel;
using Norletec.Instruments.Ppid;
using System.Windows.Forms;
namespace Ppid.Pages
{
	/// <summary>
	/// Page for alarm logging storage control.
	/// </summary>
	[ToolboxItem(false)]	
	public class PageLoggingAlarm : PageLoggingBase
	{
		/// <summary>
		/// InitializeComponent never assigns this, so it stays null and Dispose only calls the
		/// base.
		/// </summary>
		private IContainer components = null;
	    public PageLoggingAlarm()
	    {
	        InitializeComponent();
	    }
	    /// <summary>
	    /// This override and the next three only call the base and add nothing of their own.
	    /// </summary>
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
			// PageLoggingAlarm
			// 
			this.Name = "PageLoggingAlarm";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		/// <summary>
		/// Override for data reading process.
		/// </summary>
		/// <param name="data">Read data.</param>
		/// <returns>Returns true if data reading process was successfully complited.</returns>
		protected override bool OnReadData( out LoggingData data, DateTime begin )
		{
			// most recent data
			data = PageDeviceBase.Device.LoggingAlarm;			
			// return data reading progress
			return ReadData( "alarm logging storage", begin, ref data );
		}
		protected override void OnReadDataComplete( DataGridView gridview, LoggingData data)
		{
			// Sorts by the second column (index 1), largest first, so the grid needs at least two
			// columns for this index.
			gridview.Sort( gridview.Columns[1], ListSortDirection.Descending );
		}
		#region functions handling report creating process
        protected override string OnCreateReportPath( DateTime time )
	    {
	        return DeviceReports.CreatePath( PageDeviceBase.Device, ProgramSettings.ReportOutputFolder,@"logging alarm", time);
	    }
		protected override void OnCreateReport( string outputpath, DateTime time )
		{
		    var template = ProgramSettings.TemplateLoggingAlarmPath;
		    DeviceReports.CreateLoggingAlarm( PageDeviceBase.Device, template, outputpath, time );
		}
		#endregion
	}
}
