/*
 * Shows a read-only summary of the connected device: serial number, software, calibration dates,
 * response gas, alarm levels and accu charge. It also lets the user save a status report, reopen
 * it and browse the report folder. _UpdateValues fills the boxes when the page is entered or a
 * device connects, and blanks them when none is connected. OnIdle enables the save button only
 * while connected, and the open-file link only once a report path is stored. The save handler
 * records that path in _LastReportPath for the link to reuse.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Norletec;
using Norletec.Gui;
using Norletec.Instruments;
using Norletec.Instruments.Ppid;
using Process = System.Diagnostics.Process;
using MessageBox = Norletec.Gui.MessageBox;

namespace Ppid.Pages
{
	[ToolboxItem(false)]
	public partial class PageSettings : PageDeviceBase
	{
		/// <summary>
		/// Null until a report is saved from this page instance, which keeps the open-file link
		/// disabled.
		/// </summary>
		private String _LastReportPath;

		public PageSettings()
		{
			this.InitializeComponent();
			// The PID module and lamp serial rows stay hidden, though _UpdateValues still writes
			// their text.
			_PidLampSerialnumberLabel.Visible = false;
			_PidLampSerialnumberTextBox.Visible = false;
			_PidSerialnumberLabel.Visible = false;
			_PidSerialnumberTextBox.Visible = false;
		}

		protected override void OnEnterPage()
		{
			base.OnEnterPage();
			_UpdateValues();
		}

		protected override void OnLeavePage()
		{
			base.OnLeavePage();
		}

		protected override void OnConfig(XmlConfig config, ReadWriteMode mode, string xsection)
		{
			base.OnConfig(config, mode, xsection);
		}

		protected override void OnIdle()
		{
			base.OnIdle();
			// Control state is recomputed from the current connection and last path each time this
			// runs, with no separate event wiring.
			_DataSaveReportButton.Enabled = DeviceConnected;
			_DataOpenReportFileLink.Enabled = _LastReportPath != null;
		}

		private void _DataSaveReportButton_Click(object sender, EventArgs e)
		{
			try
			{
				if (Device == null) return;
				//create path
				DateTime timestamp = DateTime.Now;
				// The proposed path only seeds the dialog's file name and folder; the same
				// timestamp goes to CreateSettings so the name and report content agree.
				String path = DeviceReports.CreatePath(Device, ProgramSettings.ReportOutputFolder, "status", timestamp);
				//user select report path
				SaveFileDialog outputDialog = new SaveFileDialog();
				outputDialog.RestoreDirectory = true;
				outputDialog.Title = "Save report file as ..";
				outputDialog.CheckPathExists = true;
				outputDialog.Filter = "Excel file (*.xlxs)|*.xlsx|All files (*.*)|*.*";
				outputDialog.DefaultExt = ".xlsx";
				outputDialog.FileName = Path.GetFileName(path);
				outputDialog.InitialDirectory = Path.GetDirectoryName(path);
				outputDialog.OverwritePrompt = true;
				// Cancelling leaves _LastReportPath unchanged.
				if (DialogResult.OK != outputDialog.ShowDialog(this)) return;
				path = outputDialog.FileName;
				//run report
				String templateSettings = ProgramSettings.TemplateSettingsPath;

				DeviceReports.CreateSettings(Device, templateSettings, path, timestamp);
				// Set only after CreateSettings returns without throwing, so a failed report never
				// enables the open link.
				_LastReportPath = path;
				//open report
				if (ProgramSettings.ReportOpenAfterSaving && File.Exists(ProgramSettings.ReportApplicationPath) && File.Exists(_LastReportPath))
				{
					// Reached only when auto-open is on and both the application and the saved
					// file exist; quoting keeps a path with spaces as one argument.
					String application = ProgramSettings.ReportApplicationPath;
					String arguments = "\"" + _LastReportPath + "\"";
					Process.Start(application, arguments);
				}
			}
			catch (Exception ex)
			{
				// Errors from the dialog, report creation or process start are shown here instead
				// of escaping the click handler.
				MessageBox.Error(ex);
			}
		}

		private void _DataOpenReportFileLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// OnIdle keeps this link disabled while the path is null.
				String path = _LastReportPath;
				String application = ProgramSettings.ReportApplicationPath;
				String arguments = "\"" + path + "\"";
				Process.Start(application, arguments);
			}
			catch (Exception ex)
			{
				MessageBox.Error(ex);
			}
		}

		private void _OpenOutputFolderLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Opens the configured output folder, which may differ from where the user
				// actually saved.
				Process.Start("explorer.exe", ProgramSettings.ReportOutputFolder);
			}
			catch (Exception ex)
			{
				MessageBox.Error(ex);
			}
		}
		#region Form overrides
		protected override void OnDeviceConnect()
		{
			base.OnDeviceConnect();
			_UpdateValues();
		}

		#endregion

		private void _UpdateValues()
		{
			if (DeviceConnected)
			{
				_SerialnumberTextBox.Text = "#" + Device.ConfigFactory.DeviceSerialnumber;
				_VersionValueTextBox.Text = Device.Software;
				_PidSerialnumberTextBox.Text = "#" + Device.ConfigPidFactory.ModuleSerialnumber;
				_PidLampSerialnumberTextBox.Text = "#" + Device.ConfigPidFactory.LampSerialnumber;
				_CalibStdLastValueTextBox.Text = Device.ConfigSettings.CalibStdLast;
				_CalibStdNextValueTextBox.Text = Device.ConfigSettings.CalibStdNext;
				_CalibStdNextValueTextBox.ForeColor = Device.ConfigSettings.CalibStdExpired ? Color.Red : this.Parent.ForeColor; 
				_CalibUsrLastValueTextBox.Text = Device.ConfigSettings.CalibUsrLast;
				_CalibUsrNextValueTextBox.Text = Device.ConfigSettings.CalibUsrNext;
				_CalibUsrNextValueTextBox.ForeColor = Device.ConfigSettings.CalibUsrExpired ? Color.Red : this.Parent.ForeColor;
				_ResponseDisplayNameTextBox.Text = Device.ConfigSettings.ResponseDisplay;
				// For example, a factor of 1.00 and a common name of 2-Methylpropene display as "x
				// 1.00 ( 2-Methylpropene )".
				_ResponseCommonNameTextBox.Text = "x " + Device.ConfigSettings.ResponseFactor + " ( " + Device.ConfigSettings.ResponseCommon + " )";
				_AlarmLoValueTextBox.Text = Device.ConfigSettings.AlarmLevelLO + " ppm";
				_AlarmHiValueTextBox.Text = Device.ConfigSettings.AlarmLevelHI + " ppm";
				_AccuPercentTextBox.Text = Device.DeviceStatus.AccuPercent + " %";
				_AccuPercentTextBox.ForeColor = Device.DeviceStatus.AccuPercentWarning ? Color.Red : this.Parent.ForeColor;
			}
			else
			{
				// Only text is cleared; a red ForeColor set earlier remains until the next
				// connected update.
				_SerialnumberTextBox.Text = String.Empty;
				_VersionValueTextBox.Text = String.Empty;
				_PidSerialnumberTextBox.Text = String.Empty;
				_PidLampSerialnumberTextBox.Text = String.Empty;
				_CalibStdLastValueTextBox.Text = String.Empty;
				_CalibStdNextValueTextBox.Text = String.Empty;
				_CalibUsrLastValueTextBox.Text = String.Empty;
				_CalibUsrNextValueTextBox.Text = String.Empty;
				_ResponseDisplayNameTextBox.Text = String.Empty;
				_ResponseCommonNameTextBox.Text = String.Empty;
				_AlarmLoValueTextBox.Text = String.Empty;
				_AlarmHiValueTextBox.Text = String.Empty;
				_AccuPercentTextBox.Text = String.Empty;
			}
		}
	}
}
