/*
 * Base page that shows which instrument is loaded and lets the user choose one. The connect button
 * runs a selection dialog and connects to the chosen connection. Inside a worker dialog it reads
 * status, settings, factory data and user responses, then disconnects and calls OnDeviceConnect
 * for derived pages. The result lives in the static Device field shared by all pages, and OnIdle
 * redraws the name and serial number from it.
 */
using System;
using System.Windows.Forms;
using Norletec.Instruments;
using Norletec.Instruments.Ppid;
using Norletec.Gui;
using System.Drawing;

namespace Ppid.Pages
{
	[System.ComponentModel.ToolboxItem(false)]
	public class PageDeviceBase : PageBase
	{

		private System.ComponentModel.IContainer components;
		
		private System.Windows.Forms.TableLayoutPanel _DeviceLayoutPanel;
		private System.Windows.Forms.Label _DeviceIdentDescrLabel;
		private System.Windows.Forms.TextBox _DeviceIdentValueLabel;
		private Norletec.Gui.SeparatorLine _SeparatorTop;
		private System.Windows.Forms.Button _ConnectDeviceButton;

		/// <summary>
		/// Shared by every page. It stays null until a read succeeds and is set back to null when a
		/// read fails.
		/// </summary>
		public static Norletec.Instruments.Ppid.Device Device;

		public static string LastConnection = string.Empty;

		public PageDeviceBase()
		{
			InitializeComponent();
		}

		/// <summary>
		/// True while Device holds read data, even though the link to the instrument is closed
		/// after reading.
		/// </summary>
		public static bool DeviceConnected { get { return null!=Device; } }

		protected override void OnEnterPage()
		{
			base.OnEnterPage();
			_ConnectDeviceButton.Focus();
		}

		protected override void OnLeavePage()
		{
			base.OnLeavePage();
			
		}

		protected override void OnIdle()
		{
			base.OnIdle();
			if (null == Device)
			{
				string message = "no instrument connected";
				_DeviceIdentValueLabel.Text = message;
				_DeviceIdentValueLabel.ForeColor = Color.Red;
			}
			else
			{
				_DeviceIdentValueLabel.Text = Device.DeviceName + "    #" + Device.Serialnumber;
				_DeviceIdentValueLabel.ForeColor = this.ForeColor;
			}
		}

		protected override void OnConfig(Norletec.XmlConfig config, Norletec.ReadWriteMode mode, string xsection)
		{
			base.OnConfig(config, mode, xsection);
			// The same call loads or saves LastConnection, as mode decides.
			config.Access(mode, "lastconnection", ref LastConnection);
		}

		private void _ConnectDeviceButton_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				try
				{
					DeviceSelectDialog deviceselectdialog = new DeviceSelectDialog();
					deviceselectdialog.HeadLine = "Choose your instrument ...";
					if (System.Windows.Forms.DialogResult.OK != deviceselectdialog.ShowDialog(this)) return;
					LastConnection = deviceselectdialog.SelectedItem.Connection;
					Device = new Norletec.Instruments.Ppid.Device();
					Device.Connect(LastConnection);
					{ 	// read instrument information
						WorkerDialog diaWaitForOK = new WorkerDialog();
						diaWaitForOK.Message = "Reading instrument information";
						diaWaitForOK.Function += delegate(WorkerContext context)
						{
							context.Status = "Reading status";
							Device.DeviceStatus.DeviceRead(Device);
							context.Wait(1.0);
							context.Status = "Reading configuration";
							Device.ConfigSettings.DeviceRead(Device);
							Device.ConfigFactory.DeviceRead(Device);
							// Failures here are ignored, so an instrument without this data still
							// loads.
							try { Device.ConfigPidFactory.DeviceRead(Device); }
							catch { }
							context.Wait(1.0); 
							context.Status = "Reading user responses";
							// The timeout is raised only for the user responses read and then set
							// back to its old value.
							int oldreadtimeout = Device.Comm.ReadTimeout;
							Device.Comm.ReadTimeout = 20000; // temporary set to 20 seconds for reading user responses file
							Device.ConfigResponseUser.DeviceRead(Device);
							Device.Comm.ReadTimeout = oldreadtimeout;
							context.Wait(1.0);
						};
						diaWaitForOK.Run();
					}
					Device.Disconnect();
					this.OnDeviceConnect();
				}
				catch (Exception ex)
				{
					// Clearing Device makes DeviceConnected false, so OnIdle shows the red
					// message.
					if (null != Device) Device.Disconnect();
					Device = null;
					string message = "Error reading device information";
					string reason = "Error occured during reading device information";
					string detail = ex.Message;
					Norletec.Gui.MessageBox diaMessageBox = new Norletec.Gui.MessageBox(MessageBoxTypes.Error, Norletec.Gui.MessageBoxButtons.OK, message, reason, detail);
					diaMessageBox.ShowDialog();
				}
				
			}
			finally
			{
				// Runs on every exit, including the early return when the selection dialog is
				// cancelled.
				if (null != Device) Device.Disconnect();
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Called only after a full read has succeeded, with Device already disconnected. Derived
		/// pages override it to use the values just read.
		/// </summary>
		protected virtual void OnDeviceConnect()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this._DeviceLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._SeparatorTop = new Norletec.Gui.SeparatorLine();
			this._DeviceIdentDescrLabel = new System.Windows.Forms.Label();
			this._DeviceIdentValueLabel = new System.Windows.Forms.TextBox();
			this._ConnectDeviceButton = new System.Windows.Forms.Button();
			this._DeviceLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _DeviceLayoutPanel
			// 
			this._DeviceLayoutPanel.AutoSize = true;
			this._DeviceLayoutPanel.ColumnCount = 3;
			this._DeviceLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._DeviceLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._DeviceLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._DeviceLayoutPanel.Controls.Add(this._SeparatorTop, 0, 1);
			this._DeviceLayoutPanel.Controls.Add(this._DeviceIdentDescrLabel, 0, 0);
			this._DeviceLayoutPanel.Controls.Add(this._DeviceIdentValueLabel, 1, 0);
			this._DeviceLayoutPanel.Controls.Add(this._ConnectDeviceButton, 2, 0);
			this._DeviceLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this._DeviceLayoutPanel.Location = new System.Drawing.Point(6, 12);
			this._DeviceLayoutPanel.Name = "_DeviceLayoutPanel";
			this._DeviceLayoutPanel.RowCount = 2;
			this._DeviceLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._DeviceLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._DeviceLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._DeviceLayoutPanel.Size = new System.Drawing.Size(788, 48);
			this._DeviceLayoutPanel.TabIndex = 0;
			// 
			// _SeparatorTop
			// 
			this._DeviceLayoutPanel.SetColumnSpan(this._SeparatorTop, 3);
			this._SeparatorTop.Dock = System.Windows.Forms.DockStyle.Top;
			this._SeparatorTop.Location = new System.Drawing.Point(3, 37);
			this._SeparatorTop.Name = "_SeparatorTop";
			this._SeparatorTop.Size = new System.Drawing.Size(782, 8);
			this._SeparatorTop.TabIndex = 9;
			this._SeparatorTop.Text = "_SeparatorLine";
			// 
			// _DeviceIdentDescrLabel
			// 
			this._DeviceIdentDescrLabel.AutoSize = true;
			this._DeviceIdentDescrLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._DeviceIdentDescrLabel.Location = new System.Drawing.Point(3, 3);
			this._DeviceIdentDescrLabel.Margin = new System.Windows.Forms.Padding(3);
			this._DeviceIdentDescrLabel.Name = "_DeviceIdentDescrLabel";
			this._DeviceIdentDescrLabel.Size = new System.Drawing.Size(72, 14);
			this._DeviceIdentDescrLabel.TabIndex = 7;
			this._DeviceIdentDescrLabel.Text = "Instrument ";
			// 
			// _DeviceIdentValueLabel
			// 
			this._DeviceIdentValueLabel.BackColor = System.Drawing.Color.WhiteSmoke;
			this._DeviceIdentValueLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._DeviceIdentValueLabel.Cursor = System.Windows.Forms.Cursors.Arrow;
			this._DeviceIdentValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._DeviceIdentValueLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._DeviceIdentValueLabel.Location = new System.Drawing.Point(84, 3);
			this._DeviceIdentValueLabel.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this._DeviceIdentValueLabel.Name = "_DeviceIdentValueLabel";
			this._DeviceIdentValueLabel.ReadOnly = true;
			this._DeviceIdentValueLabel.Size = new System.Drawing.Size(555, 15);
			this._DeviceIdentValueLabel.TabIndex = 8;
			this._DeviceIdentValueLabel.TabStop = false;
			this._DeviceIdentValueLabel.Text = "<device name>";
			// 
			// _ConnectDeviceButton
			// 
			this._ConnectDeviceButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this._ConnectDeviceButton.Font = new System.Drawing.Font("Tahoma", 9F);
			this._ConnectDeviceButton.Location = new System.Drawing.Point(645, 3);
			this._ConnectDeviceButton.Name = "_ConnectDeviceButton";
			this._ConnectDeviceButton.Size = new System.Drawing.Size(140, 28);
			this._ConnectDeviceButton.TabIndex = 11;
			this._ConnectDeviceButton.Text = "Find instrument";
			this._ConnectDeviceButton.UseVisualStyleBackColor = true;
			this._ConnectDeviceButton.Click += new System.EventHandler(this._ConnectDeviceButton_Click);
			// 
			// PageDeviceBase
			// 
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this._DeviceLayoutPanel);
			this.Name = "PageDeviceBase";
			this.Size = new System.Drawing.Size(800, 550);
			this._DeviceLayoutPanel.ResumeLayout(false);
			this._DeviceLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

	}

}
