/*
 * A page for working with the instrument's named configurations: the user picks one, reads it as
 * XML into an editor, writes edited XML back, resets it, or loads and saves it as a file. Each
 * device action opens its own connection with Device.CreateAndConnect(Connection) inside a using
 * block, sends text commands through TransmitSafe and then disposes the connection. The
 * configuration names are fetched once and cached in _Configs. _SelectedConfig decides which
 * command strings the read, write and reset actions send. The folder last used in a file dialog is
 * persisted through OnConfig.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Xml;

using Norletec;
using Norletec.Instruments;
using Norletec.Gui;

using MessageBox = Norletec.Gui.MessageBox;

namespace Norletec.Instruments.Gui
{
	[ToolboxItem(false)]
	public class PageDeviceConfig : PageDeviceBase
	{
		public PageDeviceConfig() : base()
		{
			InitializeComponent();
		}

		#region PageBase methods

		protected override void OnEnterPage()
		{
			base.OnEnterPage();

			// The names are fetched at most once per page instance; later entries reuse the cached
			// list.
			if (_Configs != null || !DeviceConnected) return;

			var configs = new List<string>();
			using (var device = Device.CreateAndConnect(Connection))
			{
				// The names query uses a 1000 ms read timeout, while write and reset raise it to
				// 10000 ms.
				device.Comm.ReadTimeout = 1000;
				var configNamesCommandResult = device.TransmitSafe("config.names");
				foreach (var configName in configNamesCommandResult.ParameterAsStringArray) configs.Add(configName);
			}
			_Configs = configs;
		}

		protected override void OnLeavePage()
		{
			base.OnLeavePage();
		}

		protected override void OnConfig(XmlConfig config, ReadWriteMode mode, string xsection)
		{
			base.OnConfig(config, mode, xsection);

			// Depending on mode, this either stores _LastFileFolder under the page's section or
			// loads it back through the ref parameter.
			config.Access(mode, xsection + "/lastfilefolder", ref _LastFileFolder);
		}

		protected override void OnIdle()
		{
			base.OnIdle();
		}

		#endregion

		#region Members

		/// <summary>
		/// This holds the user data folder until a file dialog or a stored setting replaces it.
		/// </summary>
		private string _LastFileFolder = Program.UserDataFolder;
		/// <summary>
		/// Null means the names have not been fetched yet; an empty list counts as cached and does
		/// not trigger another query.
		/// </summary>
		private List<string> _Configs;
		/// <summary>
		/// Empty means nothing is selected, so the commands carry no configuration name.
		/// </summary>
		private string _SelectedConfig = string.Empty;

		/// <summary>
		/// With _SelectedConfig "net" this gives "config.net.reset", and with nothing selected
		/// "config.reset"; the read and write commands follow the same pattern.
		/// </summary>
		private string _ConfigResetCommand { get => string.IsNullOrEmpty(_SelectedConfig) ? "config.reset" : ("config." + _SelectedConfig + ".reset"); }
		private string _ConfigReadCommand { get => string.IsNullOrEmpty(_SelectedConfig) ? "config.read" : ("config." + _SelectedConfig + ".read"); }
		private string _ConfigWriteCommand { get => string.IsNullOrEmpty(_SelectedConfig) ? "config.write" : ("config." + _SelectedConfig + ".write"); }

		#endregion

		private void _ConfigReadButton_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;

				// The editor is cleared first, so a failed read leaves it empty rather than
				// showing stale content.
				_ConfigContentTextBox.Text = string.Empty;

				using (var device = Device.CreateAndConnect(Connection))
				{
					var configReadCommandResult = device.TransmitSafe(_ConfigReadCommand);
					var xml = new DeviceXmlDocument();
					// The reply is parsed and reformatted for display; a malformed reply throws
					// and reaches the catch.
					xml.LoadXml(configReadCommandResult.Parameter);
					_ConfigContentTextBox.Text = xml.ToFormattedXmlText();
				}
			}
			catch (Exception ex)
			{
				// The cursor is restored before the modal error box so the wait cursor is not
				// shown while it is open; finally restores it again.
				Cursor = Cursors.Default;
				MessageBox.Error(ex);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private void _ConfigWriteButton_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;

				using (var device = Device.CreateAndConnect(Connection))
				{
					var xmlText = _ConfigContentTextBox.Text;
					// The editor text is parsed locally before anything is sent, so malformed XML
					// throws and nothing is transmitted; a null XmlResolver stops external
					// references from being resolved.
					var xmlDocument = new XmlDocument();
					xmlDocument.XmlResolver = null;
					xmlDocument.LoadXml(xmlText);
					device.Comm.ReadTimeout = 10000;
					// The raw editor text is sent, not the parsed document.
					device.TransmitSafe(_ConfigWriteCommand, xmlText);
					// The reboot prompt appears while the connection is still open, so the reboot
					// command goes over that same connection.
					if (DialogResult.Yes == MessageBox.Question("Reboot instrument ?"))
					{
						device.TransmitSafe("system.reboot");
					}
				}
			}
			catch (Exception ex)
			{
				Cursor = Cursors.Default;
				MessageBox.Error(ex);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private void _ConfigResetButton_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;

				_ConfigContentTextBox.Text = string.Empty;

				using (var device = Device.CreateAndConnect(Connection))
				{
					device.Comm.ReadTimeout = 10000;
					device.TransmitSafe(_ConfigResetCommand);
					if (DialogResult.Yes == MessageBox.Question("Reboot instrument ?"))
					{
						device.TransmitSafe("system.reboot");
						// This box blocks until the user dismisses it; the read that follows uses
						// the same connection object.
						MessageBox.Info("Wait until reboot complete");
						var configReadCommandResult = device.TransmitSafe(_ConfigReadCommand);
						// Unlike the read button, this shows the raw reply without parsing or
						// formatting it.
						_ConfigContentTextBox.Text = configReadCommandResult.Parameter;
					}
				}
			}
			catch (Exception ex)
			{
				Cursor = Cursors.Default;
				MessageBox.Error(ex);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private void _ConfigLoadFileLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				var dlg = new OpenFileDialog();
				dlg.Title = "Load instruments configuration";
				dlg.InitialDirectory = _LastFileFolder;
				dlg.Filter = "XML configuration file (*.xml)|*.xml";
				if (DialogResult.OK == dlg.ShowDialog(this))
				{
					// The folder is remembered as soon as a file is chosen, even if parsing then
					// fails.
					_LastFileFolder = Path.GetDirectoryName(dlg.FileName);
					using (var tr = File.OpenText(dlg.FileName))
					{
						var xmlText = tr.ReadToEnd();
						var xmlDocument = new XmlDocument();
						xmlDocument.XmlResolver = null;
						// If the file is not valid XML, this throws and the editor keeps its
						// previous content.
						xmlDocument.LoadXml(xmlText);
						_ConfigContentTextBox.Text = xmlText;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Error(ex);
			}
		}

		private void _ConfigSaveFileLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				var xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(_ConfigContentTextBox.Text);
				// This fallback name is used when no device answers.
				var defaultFilename = "#unknown config " + DateTime.Now.FormatToFilenamePart() + ".xml";
				// Any failure to connect or to read the serial number is ignored, so saving still
				// works without an instrument.
				try
				{
					using (var device = Device.CreateAndConnect(Connection))
					{
						defaultFilename = "#" + device.Serialnumber + " config " + DateTime.Now.FormatToFilenamePart() + ".xml";
					}
				}
				catch { }
				var dlg = new SaveFileDialog();
				dlg.Title = "Save instruments configuration";
				dlg.FileName = defaultFilename;
				dlg.InitialDirectory = _LastFileFolder;
				dlg.Filter = "XML configuration file (*.xml)|*.xml";
				if (DialogResult.OK == dlg.ShowDialog(this))
				{
					// The parsed document is written rather than the editor text verbatim.
					xmlDocument.Save(dlg.FileName);
					_LastFileFolder = Path.GetDirectoryName(dlg.FileName);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Error(ex);
			}
		}

		private void _SelectConfigLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				// This is the same lazy fetch as in OnEnterPage, covering the case where the page
				// was entered without a connected device.
				if (_Configs == null)
				{
					var configs = new List<string>();
					using (var device = Device.CreateAndConnect(Connection))
					{
						device.Comm.ReadTimeout = 1000;
						var configNamesCommandResult = device.TransmitSafe("config.names");
						foreach (var configName in configNamesCommandResult.ParameterAsStringArray) configs.Add(configName);
					}
					_Configs = configs;
				}
				Cursor.Current = Cursors.Default;
				// A new menu is built on every click, each item wired to the same selection
				// handler.
				var menu = new ContextMenu();
				foreach (var name in _Configs)
				{
					var item = menu.MenuItems.Add(name);
					item.Click += _SelectConfigItem_Click;
				}
				// The mouse position is converted to this page's coordinates so the menu opens at
				// the pointer.
				menu.Show(this, PointToClient(Control.MousePosition));
			}
			catch (Exception ex)
			{
				MessageBox.Error(ex);
				Cursor.Current = Cursors.Default;
			}
		}

		private void _SelectConfigItem_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				var item = (MenuItem)sender;
				// Only the selection and the link text change here; nothing is sent until read,
				// write or reset is used.
				_SelectedConfig = item.Text;
				_SelectConfigLink.Text = _SelectedConfig;
			}
			catch (Exception ex) { MessageBox.Development(ex); }
			Cursor.Current = Cursors.Default;
		}

		#region Designer

		private IContainer components;
		private TableLayoutPanel _LayoutPanel;
		private Label _ReceivedDescrLabel;
		private Button _ConfigReadButton;
		private Button _ConfigWriteButton;
		private Button _ConfigResetButton;
		private Panel _ConfigContentPanel;
		private XmlEditControl _ConfigContentTextBox;
		private LinkLabel _ConfigLoadFileLink;
		private LinkLabel _ConfigSaveFileLink;
		private LinkLabel _SelectConfigLink;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The five-column grid gives the last three columns a fixed 120 px for the buttons and
		/// file links; the editor panel spans all five columns in the stretching last row.
		/// </summary>
		private void InitializeComponent()
		{
			_LayoutPanel = new TableLayoutPanel();
			_ReceivedDescrLabel = new Label();
			_ConfigContentPanel = new Panel();
			_ConfigContentTextBox = new XmlEditControl();
			_ConfigReadButton = new Button();
			_ConfigWriteButton = new Button();
			_ConfigResetButton = new Button();
			_ConfigLoadFileLink = new LinkLabel();
			_ConfigSaveFileLink = new LinkLabel();
			_SelectConfigLink = new LinkLabel();
			_LayoutPanel.SuspendLayout();
			_ConfigContentPanel.SuspendLayout();
			SuspendLayout();
			//
			// _LayoutPanel
			//
			_LayoutPanel.ColumnCount = 5;
			_LayoutPanel.ColumnStyles.Add(new ColumnStyle());
			_LayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			_LayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
			_LayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
			_LayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
			_LayoutPanel.Controls.Add(_ReceivedDescrLabel, 0, 3);
			_LayoutPanel.Controls.Add(_ConfigContentPanel, 0, 6);
			_LayoutPanel.Controls.Add(_ConfigReadButton, 2, 3);
			_LayoutPanel.Controls.Add(_ConfigWriteButton, 3, 3);
			_LayoutPanel.Controls.Add(_ConfigResetButton, 4, 3);
			_LayoutPanel.Controls.Add(_ConfigLoadFileLink, 3, 4);
			_LayoutPanel.Controls.Add(_ConfigSaveFileLink, 4, 4);
			_LayoutPanel.Controls.Add(_SelectConfigLink, 0, 4);
			_LayoutPanel.Dock = DockStyle.Fill;
			_LayoutPanel.Location = new Point(6, 68);
			_LayoutPanel.Name = "_LayoutPanel";
			_LayoutPanel.RowCount = 7;
			_LayoutPanel.RowStyles.Add(new RowStyle());
			_LayoutPanel.RowStyles.Add(new RowStyle());
			_LayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 4F));
			_LayoutPanel.RowStyles.Add(new RowStyle());
			_LayoutPanel.RowStyles.Add(new RowStyle());
			_LayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
			_LayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			_LayoutPanel.Size = new Size(628, 426);
			_LayoutPanel.TabIndex = 1;
			//
			// _ReceivedDescrLabel
			//
			_ReceivedDescrLabel.AutoSize = true;
			_ReceivedDescrLabel.Dock = DockStyle.Top;
			_ReceivedDescrLabel.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			_ReceivedDescrLabel.Location = new Point(3, 7);
			_ReceivedDescrLabel.Margin = new Padding(3);
			_ReceivedDescrLabel.Name = "_ReceivedDescrLabel";
			_ReceivedDescrLabel.Size = new Size(172, 16);
			_ReceivedDescrLabel.TabIndex = 11;
			_ReceivedDescrLabel.Text = "Instruments configuration";
			//
			// _ConfigContentPanel
			//
			_ConfigContentPanel.BackColor = Color.White;
			_ConfigContentPanel.BorderStyle = BorderStyle.FixedSingle;
			_LayoutPanel.SetColumnSpan(_ConfigContentPanel, 5);
			_ConfigContentPanel.Controls.Add(_ConfigContentTextBox);
			_ConfigContentPanel.Dock = DockStyle.Fill;
			_ConfigContentPanel.ForeColor = Color.SteelBlue;
			_ConfigContentPanel.Location = new Point(0, 77);
			_ConfigContentPanel.Margin = new Padding(0);
			_ConfigContentPanel.Name = "_ConfigContentPanel";
			_ConfigContentPanel.Padding = new Padding(6);
			_ConfigContentPanel.Size = new Size(628, 349);
			_ConfigContentPanel.TabIndex = 18;
			//
			// _ConfigContentTextBox
			//
			_ConfigContentTextBox.AllowXmlFormatting = true;
			_ConfigContentTextBox.Dock = DockStyle.Fill;
			_ConfigContentTextBox.Font = new Font("Lucida Console", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			_ConfigContentTextBox.Location = new Point(6, 6);
			_ConfigContentTextBox.Margin = new Padding(4, 3, 4, 3);
			_ConfigContentTextBox.Name = "_ConfigContentTextBox";
			_ConfigContentTextBox.ReadOnly = false;
			_ConfigContentTextBox.Size = new Size(614, 335);
			_ConfigContentTextBox.TabIndex = 0;
			//
			// _ConfigReadButton
			//
			_ConfigReadButton.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			_ConfigReadButton.Location = new Point(271, 7);
			_ConfigReadButton.Name = "_ConfigReadButton";
			_ConfigReadButton.Size = new Size(114, 32);
			_ConfigReadButton.TabIndex = 20;
			_ConfigReadButton.Text = "Read config";
			_ConfigReadButton.UseVisualStyleBackColor = true;
			_ConfigReadButton.Click += _ConfigReadButton_Click;
			//
			// _ConfigWriteButton
			//
			_ConfigWriteButton.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			_ConfigWriteButton.Location = new Point(391, 7);
			_ConfigWriteButton.Name = "_ConfigWriteButton";
			_ConfigWriteButton.Size = new Size(114, 32);
			_ConfigWriteButton.TabIndex = 21;
			_ConfigWriteButton.Text = "Write config";
			_ConfigWriteButton.UseVisualStyleBackColor = true;
			_ConfigWriteButton.Click += _ConfigWriteButton_Click;
			//
			// _ConfigResetButton
			//
			_ConfigResetButton.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
			_ConfigResetButton.Location = new Point(511, 7);
			_ConfigResetButton.Name = "_ConfigResetButton";
			_ConfigResetButton.Size = new Size(114, 32);
			_ConfigResetButton.TabIndex = 22;
			_ConfigResetButton.Text = "Reset config";
			_ConfigResetButton.UseVisualStyleBackColor = true;
			_ConfigResetButton.Click += _ConfigResetButton_Click;
			//
			// _ConfigLoadFileLink
			//
			_ConfigLoadFileLink.ActiveLinkColor = Color.SteelBlue;
			_ConfigLoadFileLink.AutoSize = true;
			_ConfigLoadFileLink.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			_ConfigLoadFileLink.LinkColor = Color.SteelBlue;
			_ConfigLoadFileLink.Location = new Point(391, 45);
			_ConfigLoadFileLink.Margin = new Padding(3);
			_ConfigLoadFileLink.Name = "_ConfigLoadFileLink";
			_ConfigLoadFileLink.Size = new Size(97, 14);
			_ConfigLoadFileLink.TabIndex = 23;
			_ConfigLoadFileLink.TabStop = true;
			_ConfigLoadFileLink.Text = "Load from file ...";
			_ConfigLoadFileLink.VisitedLinkColor = Color.SteelBlue;
			_ConfigLoadFileLink.LinkClicked += _ConfigLoadFileLink_LinkClicked;
			//
			// _ConfigSaveFileLink
			//
			_ConfigSaveFileLink.ActiveLinkColor = Color.SteelBlue;
			_ConfigSaveFileLink.AutoSize = true;
			_ConfigSaveFileLink.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			_ConfigSaveFileLink.LinkColor = Color.SteelBlue;
			_ConfigSaveFileLink.Location = new Point(511, 45);
			_ConfigSaveFileLink.Margin = new Padding(3);
			_ConfigSaveFileLink.Name = "_ConfigSaveFileLink";
			_ConfigSaveFileLink.Size = new Size(84, 14);
			_ConfigSaveFileLink.TabIndex = 23;
			_ConfigSaveFileLink.TabStop = true;
			_ConfigSaveFileLink.Text = "Save to file ...";
			_ConfigSaveFileLink.VisitedLinkColor = Color.SteelBlue;
			_ConfigSaveFileLink.LinkClicked += _ConfigSaveFileLink_LinkClicked;
			//
			// _SelectConfigLink
			//
			_SelectConfigLink.ActiveLinkColor = Color.SteelBlue;
			_SelectConfigLink.AutoSize = true;
			_SelectConfigLink.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
			_SelectConfigLink.LinkColor = Color.SteelBlue;
			_SelectConfigLink.Location = new Point(3, 45);
			_SelectConfigLink.Margin = new Padding(3);
			_SelectConfigLink.Name = "_SelectConfigLink";
			_SelectConfigLink.Size = new Size(172, 19);
			_SelectConfigLink.TabIndex = 24;
			_SelectConfigLink.TabStop = true;
			_SelectConfigLink.Text = "Select configuration";
			_SelectConfigLink.VisitedLinkColor = Color.SteelBlue;
			_SelectConfigLink.LinkClicked += _SelectConfigLink_LinkClicked;
			//
			// PageDeviceConfig
			//
			Controls.Add(_LayoutPanel);
			Name = "PageDeviceConfig";
			Controls.SetChildIndex(_LayoutPanel, 0);
			_LayoutPanel.ResumeLayout(false);
			_LayoutPanel.PerformLayout();
			_ConfigContentPanel.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}
