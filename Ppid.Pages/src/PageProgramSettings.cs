/*
 * A settings page that lets the user pick report template files, a report viewer program and
 * output folders, and keeps those choices in the static fields of ProgramSettings. Entering the
 * page copies the stored values into the controls, and leaving it copies the edited values back,
 * so a setting changes only when the page is left. Browse buttons open file or folder dialogs that
 * write into the text boxes. Each idle pass flags file text boxes whose path does not exist. A
 * link restores the defaults and shows them at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;

using Norletec;
using Norletec.Gui;
using Norletec.Office.Files;
using Norletec.Instruments.Ppid;

using MessageBox = Norletec.Gui.MessageBox;

namespace Ppid.Pages
{
	/// <summary>
	/// Keeps this page out of the Windows Forms designer toolbox.
	/// </summary>
	[ToolboxItem(false)]
	public class PageProgramSettings : PageBase
	{
		#region Private Components Methods

		/// <summary>
		/// Owns the error provider, which is created with this container, so disposing it in
		/// Dispose also disposes the error provider.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private TableLayoutPanel _LayoutPanel;
		private Label _TemplateGroupDescLabel;
		private Label _TemplateSettingsDescLabel;
		private TextBox _TemplateSettingsTextBox;
		private Button _TemplateSettingsButton;
		private Label _TemplateDataAutoDescLabel;
		private TextBox _TemplateDataAutoTextBox;
		private Button _TemplateDataAutoButton;
		private Button _TemplateAlarmsButton;
		private Button _TemplateEventButton;
		private Label _TemplateAlarmDescLabel;
		private Label _TemplateEventDescLabel;
		private TextBox _TemplateAlarmTextBox;
		private TextBox _TemplateEventTextBox;
		/// <summary>
		/// Shows a "File does not exist" icon beside file text boxes, set and cleared in OnIdle.
		/// </summary>
		private ErrorProvider _ErrorProvider;
		private Label _ReportViewerPathLabel;
		private TextBox _ReportViewerPathTextBox;
		private Button _ReportViewerPathButton;
		private CheckBox _ReportViewerOpenCheckBox;
		private TextBox _ReportFolderTextBox;
		private Label _ReportFolderDescLabel;
		private Button _ReportFolderButton;
		private LinkLabel _ReportViewerInstallLink;
		private TextBox _OnlineDataFolderTextBox;
		private Label _OnlineDataFolderDescLabel;
		private Button _OnlineDataFolderButton;
		private LinkLabel _DefaultSettingsLink;
		private TextBox _TemplateDataManualTextBox;
		private Label _TemplateDataManualDescLabel;
		private Button _TemplateDataManualButton;
		private Label _TemplateMapsDescLabel;
		private TextBox _TemplateMapsTextBox;
		private Button _TemplateMapsButton;
		private Label _ResponsesFolderDescLabel;
		private TextBox _ResponsesFolderTextBox;
		private Button _ResponsesFolderButton;

		#endregion Private Components Methods

		#region Construction and destruction

		public PageProgramSettings()
		{
			this.InitializeComponent();
		}

		#endregion Construction and destruction

		#region Public And Protected Methods

		protected override void OnEnterPage()
		{
			base.OnEnterPage();
			// Pushes the stored settings into the controls so the page shows current values each
			// time it is entered.
			this._UpdateValues(true);
		}

		protected override void OnLeavePage()
		{
			base.OnLeavePage();
			// Pulls the edited control values back into ProgramSettings; edits typed on the page
			// take effect only here.
			this._UpdateValues(false);
		}

		protected override void OnConfig(XmlConfig config, ReadWriteMode mode, string xsection)
		{
			base.OnConfig(config, mode, xsection);
			// Lets ProgramSettings read or write its own values with the same config and mode; the
			// section name is not passed on.
			ProgramSettings.OnConfig(config, mode);
		}

		protected override void OnIdle()
		{
			base.OnIdle();
			// Only the five report template boxes and the viewer path are checked; the maps
			// template and the three folder boxes get no error icon.
			foreach (var item in new TextBox[] {
				this._TemplateSettingsTextBox,
				this._TemplateDataAutoTextBox,
				this._TemplateDataManualTextBox,
				this._TemplateAlarmTextBox,
				this._TemplateEventTextBox,
				this._ReportViewerPathTextBox,
			})
			{
				// An empty box fails this test too, so a blank path also shows the error. Because
				// this runs on idle, the icon follows the user's typing.
				if (File.Exists(item.Text))
				{
					// An empty message clears the icon for this box.
					this._ErrorProvider.SetError(item, "");
				}
				else
				{
					this._ErrorProvider.SetError(item, "File does not exist");
				}
			}
		}
		#endregion Public And Protected Methods

		#region Private Methods

#pragma warning disable 168
		/// <summary>
		/// Shared Click handler for all six template browse buttons. The sender is compared by
		/// reference to find the button, and each branch supplies its own title, text box and
		/// fallback path from DeviceReports.
		/// </summary>
		private void _TemplateButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this._TemplateSettingsButton == sender)
				{
					var title = "Select template for settings reports";
					var path = this._TemplateSettingsTextBox.Text;
					var defaultpath = DeviceReports.TemplateSettingsPath;
					// The text box is only overwritten when the dialog returns OK; cancelling
					// leaves the typed path as it was.
					if (this.RunTemplateOpenFileDialog(title, path, defaultpath, out string newpath) == DialogResult.OK)
					{
						this._TemplateSettingsTextBox.Text = newpath;
					}
				}
				if (this._TemplateDataManualButton == sender)
				{
					var title = "Select template for manual data reports";
					var textbox = this._TemplateDataManualTextBox;
					var path = textbox.Text;
					var defaultpath = DeviceReports.TemplateLoggingDataManualPath;
					if (this.RunTemplateOpenFileDialog(title, path, defaultpath, out string newpath) == DialogResult.OK)
					{
						textbox.Text = newpath;
					}
				}
				if (this._TemplateDataAutoButton == sender)
				{
					var title = "Select template for measurement data reports";
					var textbox = this._TemplateDataAutoTextBox;
					var path = textbox.Text;
					var defaultpath = DeviceReports.TemplateLoggingDataAutoPath;
					if (this.RunTemplateOpenFileDialog(title, path, defaultpath, out string newpath) == DialogResult.OK)
					{
						textbox.Text = newpath;
					}
				}
				if (this._TemplateAlarmsButton == sender)
				{
					var title = "Select template for alarm reports";
					var textbox = this._TemplateAlarmTextBox;
					var path = textbox.Text;
					var defaultpath = DeviceReports.TemplateLoggingAlarmPath;
					if (this.RunTemplateOpenFileDialog(title, path, defaultpath, out string newpath) == DialogResult.OK)
					{
						textbox.Text = newpath;
					}
				}
				if (this._TemplateEventButton == sender)
				{
					var title = "Select template for event reports";
					var textbox = this._TemplateEventTextBox;
					var path = textbox.Text;
					var defaultpath = DeviceReports.TemplateLoggingEventPath;
					if (this.RunTemplateOpenFileDialog(title, path, defaultpath, out string newpath) == DialogResult.OK)
					{
						textbox.Text = newpath;
					}
				}
				if (this._TemplateMapsButton == sender)
				{
					var title = "Select template for viewing maps";
					var textbox = this._TemplateMapsTextBox;
					var path = textbox.Text;
					var defaultpath = DeviceReports.TemplateMapsViewerPath;
					if (this.RunTemplateOpenFileDialog(title, path, defaultpath, out string newpath) == DialogResult.OK)
					{
						textbox.Text = newpath;
					}
				}
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				// This also reports the ArgumentException that RunTemplateOpenFileDialog throws
				// when the fallback path has an unsupported extension.
				MessageBox.Error(ex);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		private void _ReportFolderButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The current box text seeds the dialog's starting selection.
				var outputfolder = this._ReportFolderTextBox.Text;
				var dialog = new FolderBrowserDialog
				{
					Description = "Choose output folder for reports",
					SelectedPath = outputfolder,
				};
				if (DialogResult.OK == dialog.ShowDialog())
				{
					this._ReportFolderTextBox.Text = dialog.SelectedPath;
				}
				// The box text is replaced only when the user confirms with OK.
				dialog.Dispose();
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Error(ex);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		private void _ReportViewerPathButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				var title = "Select viewer application for reports";
				var path = this._ReportViewerPathTextBox.Text;
				// Fallback used when the box does not name an existing file: a fixed executable
				// name in the Program Files folder. Only its folder and file name seed the dialog,
				// so it need not exist.
				var defaultpath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\Excel.exe";
				string initialDirectory = Path.GetDirectoryName(defaultpath);
				var defaultFileName = Path.GetFileName(defaultpath);
				// A path that names an existing file takes priority, so the dialog opens in that
				// file's folder with it preselected.
				if (File.Exists(path))
				{
					initialDirectory = Path.GetDirectoryName(path);
					defaultFileName = Path.GetFileName(path);
				}
				var dialog = new OpenFileDialog()
				{
					RestoreDirectory = true,
					Title = title,
					CheckFileExists = true,
					CheckPathExists = true,
					Filter = "Application file (*.exe)|*.exe|All files (*.*)|*.*",
					DefaultExt = ".exe",
					FileName = defaultFileName,
					InitialDirectory = initialDirectory,
				};
				var result = dialog.ShowDialog();
				if (result == DialogResult.OK)
				{
					this._ReportViewerPathTextBox.Text = dialog.FileName;
				}
				dialog.Dispose();
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Error(ex);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		private void _ReportViewerInstallLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				var uri = "http://www.microsoft.com/en-US/download/details.aspx?id=10";
				// Opens the address with the shell's default handler. The link is created hidden,
				// so this runs only if something makes it visible.
				Process.Start(uri);
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Error(ex);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		private void _OnlineDataFolderButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Works the same way as the report folder button, but for the online data folder
				// box.
				var outputfolder = this._OnlineDataFolderTextBox.Text;
				var dialog = new FolderBrowserDialog
				{
					Description = "Choose output folder for online measurement data",
					SelectedPath = outputfolder,
				};
				if (DialogResult.OK == dialog.ShowDialog())
				{
					this._OnlineDataFolderTextBox.Text = dialog.SelectedPath;
				}
				dialog.Dispose();
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Error(ex);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		private void _ResponsesFolderButton_Click(object sender, EventArgs e)
		{
			try
			{
				// Works the same way as the report folder button, but for the responses folder
				// box.
				var outputfolder = this._ResponsesFolderTextBox.Text;
				var dialog = new FolderBrowserDialog
				{
					Description = "Choose output folder for response lists",
					SelectedPath = outputfolder,
				};
				if (DialogResult.OK == dialog.ShowDialog())
				{
					this._ResponsesFolderTextBox.Text = dialog.SelectedPath;
				}
				dialog.Dispose();
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Error(ex);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		private void _DefaultSettingsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Resets the shared settings first, then refreshes the controls. Any unsaved
				// typing on the page is replaced by the defaults.
				ProgramSettings.Default();
				this._UpdateValues(true);
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Error(ex);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}


		#endregion Private Methods

		#region Windows Form Designer Methods

		/// <summary>
		/// Lays the page out on a 4-column, 18-row grid: labels in column 0, text boxes spanning
		/// columns 1–2, browse buttons in column 3. Rows 6, 8, 11 and 13 are fixed 20-pixel
		/// spacers, and row 16 takes all remaining height, which pushes the defaults link to the
		/// bottom row.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._LayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._TemplateMapsTextBox = new System.Windows.Forms.TextBox();
			this._TemplateDataManualTextBox = new System.Windows.Forms.TextBox();
			this._OnlineDataFolderTextBox = new System.Windows.Forms.TextBox();
			this._ReportFolderTextBox = new System.Windows.Forms.TextBox();
			this._TemplateSettingsDescLabel = new System.Windows.Forms.Label();
			this._TemplateSettingsTextBox = new System.Windows.Forms.TextBox();
			this._TemplateSettingsButton = new System.Windows.Forms.Button();
			this._TemplateDataAutoDescLabel = new System.Windows.Forms.Label();
			this._TemplateDataAutoTextBox = new System.Windows.Forms.TextBox();
			this._TemplateDataAutoButton = new System.Windows.Forms.Button();
			this._TemplateAlarmsButton = new System.Windows.Forms.Button();
			this._TemplateEventButton = new System.Windows.Forms.Button();
			this._TemplateAlarmDescLabel = new System.Windows.Forms.Label();
			this._TemplateEventDescLabel = new System.Windows.Forms.Label();
			this._TemplateAlarmTextBox = new System.Windows.Forms.TextBox();
			this._TemplateEventTextBox = new System.Windows.Forms.TextBox();
			this._TemplateGroupDescLabel = new System.Windows.Forms.Label();
			this._ReportViewerPathLabel = new System.Windows.Forms.Label();
			this._ReportViewerPathTextBox = new System.Windows.Forms.TextBox();
			this._ReportViewerPathButton = new System.Windows.Forms.Button();
			this._ReportViewerOpenCheckBox = new System.Windows.Forms.CheckBox();
			this._ReportFolderDescLabel = new System.Windows.Forms.Label();
			this._ReportFolderButton = new System.Windows.Forms.Button();
			this._ReportViewerInstallLink = new System.Windows.Forms.LinkLabel();
			this._OnlineDataFolderDescLabel = new System.Windows.Forms.Label();
			this._OnlineDataFolderButton = new System.Windows.Forms.Button();
			this._DefaultSettingsLink = new System.Windows.Forms.LinkLabel();
			this._TemplateDataManualDescLabel = new System.Windows.Forms.Label();
			this._TemplateDataManualButton = new System.Windows.Forms.Button();
			this._TemplateMapsDescLabel = new System.Windows.Forms.Label();
			this._TemplateMapsButton = new System.Windows.Forms.Button();
			this._ResponsesFolderDescLabel = new System.Windows.Forms.Label();
			this._ResponsesFolderTextBox = new System.Windows.Forms.TextBox();
			this._ResponsesFolderButton = new System.Windows.Forms.Button();
			this._ErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this._LayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._ErrorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// _LayoutPanel
			// 
			this._LayoutPanel.ColumnCount = 4;
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._LayoutPanel.Controls.Add(this._TemplateMapsTextBox, 1, 12);
			this._LayoutPanel.Controls.Add(this._TemplateDataManualTextBox, 1, 3);
			this._LayoutPanel.Controls.Add(this._OnlineDataFolderTextBox, 1, 14);
			this._LayoutPanel.Controls.Add(this._ReportFolderTextBox, 1, 7);
			this._LayoutPanel.Controls.Add(this._TemplateSettingsDescLabel, 0, 1);
			this._LayoutPanel.Controls.Add(this._TemplateSettingsTextBox, 1, 1);
			this._LayoutPanel.Controls.Add(this._TemplateSettingsButton, 3, 1);
			this._LayoutPanel.Controls.Add(this._TemplateDataAutoDescLabel, 0, 2);
			this._LayoutPanel.Controls.Add(this._TemplateDataAutoTextBox, 1, 2);
			this._LayoutPanel.Controls.Add(this._TemplateDataAutoButton, 3, 2);
			this._LayoutPanel.Controls.Add(this._TemplateAlarmsButton, 3, 4);
			this._LayoutPanel.Controls.Add(this._TemplateEventButton, 3, 5);
			this._LayoutPanel.Controls.Add(this._TemplateAlarmDescLabel, 0, 4);
			this._LayoutPanel.Controls.Add(this._TemplateEventDescLabel, 0, 5);
			this._LayoutPanel.Controls.Add(this._TemplateAlarmTextBox, 1, 4);
			this._LayoutPanel.Controls.Add(this._TemplateEventTextBox, 1, 5);
			this._LayoutPanel.Controls.Add(this._TemplateGroupDescLabel, 0, 0);
			this._LayoutPanel.Controls.Add(this._ReportViewerPathLabel, 0, 9);
			this._LayoutPanel.Controls.Add(this._ReportViewerPathTextBox, 1, 9);
			this._LayoutPanel.Controls.Add(this._ReportViewerPathButton, 3, 9);
			this._LayoutPanel.Controls.Add(this._ReportViewerOpenCheckBox, 1, 10);
			this._LayoutPanel.Controls.Add(this._ReportFolderDescLabel, 0, 7);
			this._LayoutPanel.Controls.Add(this._ReportFolderButton, 3, 7);
			this._LayoutPanel.Controls.Add(this._ReportViewerInstallLink, 2, 10);
			this._LayoutPanel.Controls.Add(this._OnlineDataFolderDescLabel, 0, 14);
			this._LayoutPanel.Controls.Add(this._OnlineDataFolderButton, 3, 14);
			this._LayoutPanel.Controls.Add(this._DefaultSettingsLink, 2, 17);
			this._LayoutPanel.Controls.Add(this._TemplateDataManualDescLabel, 0, 3);
			this._LayoutPanel.Controls.Add(this._TemplateDataManualButton, 3, 3);
			this._LayoutPanel.Controls.Add(this._TemplateMapsDescLabel, 0, 12);
			this._LayoutPanel.Controls.Add(this._TemplateMapsButton, 3, 12);
			this._LayoutPanel.Controls.Add(this._ResponsesFolderDescLabel, 0, 15);
			this._LayoutPanel.Controls.Add(this._ResponsesFolderTextBox, 1, 15);
			this._LayoutPanel.Controls.Add(this._ResponsesFolderButton, 3, 15);
			this._LayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._LayoutPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._LayoutPanel.Location = new System.Drawing.Point(6, 12);
			this._LayoutPanel.Name = "_LayoutPanel";
			this._LayoutPanel.RowCount = 18;
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._LayoutPanel.Size = new System.Drawing.Size(628, 482);
			this._LayoutPanel.TabIndex = 1;
			// 
			// _TemplateMapsTextBox
			// 
			this._LayoutPanel.SetColumnSpan(this._TemplateMapsTextBox, 2);
			this._TemplateMapsTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this._ErrorProvider.SetIconAlignment(this._TemplateMapsTextBox, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this._ErrorProvider.SetIconPadding(this._TemplateMapsTextBox, 3);
			this._TemplateMapsTextBox.Location = new System.Drawing.Point(153, 328);
			this._TemplateMapsTextBox.Margin = new System.Windows.Forms.Padding(18, 4, 3, 3);
			this._TemplateMapsTextBox.Name = "_TemplateMapsTextBox";
			this._TemplateMapsTextBox.Size = new System.Drawing.Size(437, 22);
			this._TemplateMapsTextBox.TabIndex = 28;
			// 
			// _TemplateDataManualTextBox
			// 
			this._LayoutPanel.SetColumnSpan(this._TemplateDataManualTextBox, 2);
			this._TemplateDataManualTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this._ErrorProvider.SetIconAlignment(this._TemplateDataManualTextBox, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this._ErrorProvider.SetIconPadding(this._TemplateDataManualTextBox, 3);
			this._TemplateDataManualTextBox.Location = new System.Drawing.Point(153, 93);
			this._TemplateDataManualTextBox.Margin = new System.Windows.Forms.Padding(18, 4, 3, 3);
			this._TemplateDataManualTextBox.Name = "_TemplateDataManualTextBox";
			this._TemplateDataManualTextBox.Size = new System.Drawing.Size(437, 22);
			this._TemplateDataManualTextBox.TabIndex = 27;
			// 
			// _OnlineDataFolderTextBox
			// 
			this._LayoutPanel.SetColumnSpan(this._OnlineDataFolderTextBox, 2);
			this._OnlineDataFolderTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this._ErrorProvider.SetIconAlignment(this._OnlineDataFolderTextBox, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this._ErrorProvider.SetIconPadding(this._OnlineDataFolderTextBox, 3);
			this._OnlineDataFolderTextBox.Location = new System.Drawing.Point(153, 378);
			this._OnlineDataFolderTextBox.Margin = new System.Windows.Forms.Padding(18, 4, 3, 3);
			this._OnlineDataFolderTextBox.Name = "_OnlineDataFolderTextBox";
			this._OnlineDataFolderTextBox.Size = new System.Drawing.Size(437, 22);
			this._OnlineDataFolderTextBox.TabIndex = 26;
			// 
			// _ReportFolderTextBox
			// 
			this._LayoutPanel.SetColumnSpan(this._ReportFolderTextBox, 2);
			this._ReportFolderTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this._ErrorProvider.SetIconAlignment(this._ReportFolderTextBox, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this._ErrorProvider.SetIconPadding(this._ReportFolderTextBox, 3);
			this._ReportFolderTextBox.Location = new System.Drawing.Point(153, 203);
			this._ReportFolderTextBox.Margin = new System.Windows.Forms.Padding(18, 4, 3, 3);
			this._ReportFolderTextBox.Name = "_ReportFolderTextBox";
			this._ReportFolderTextBox.Size = new System.Drawing.Size(437, 22);
			this._ReportFolderTextBox.TabIndex = 6;
			// 
			// _TemplateSettingsDescLabel
			// 
			this._TemplateSettingsDescLabel.AutoSize = true;
			this._TemplateSettingsDescLabel.Location = new System.Drawing.Point(12, 35);
			this._TemplateSettingsDescLabel.Margin = new System.Windows.Forms.Padding(12, 6, 3, 3);
			this._TemplateSettingsDescLabel.Name = "_TemplateSettingsDescLabel";
			this._TemplateSettingsDescLabel.Size = new System.Drawing.Size(52, 14);
			this._TemplateSettingsDescLabel.TabIndex = 0;
			this._TemplateSettingsDescLabel.Text = "Settings";
			// 
			// _TemplateSettingsTextBox
			// 
			this._LayoutPanel.SetColumnSpan(this._TemplateSettingsTextBox, 2);
			this._TemplateSettingsTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this._ErrorProvider.SetIconAlignment(this._TemplateSettingsTextBox, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this._ErrorProvider.SetIconPadding(this._TemplateSettingsTextBox, 3);
			this._TemplateSettingsTextBox.Location = new System.Drawing.Point(153, 33);
			this._TemplateSettingsTextBox.Margin = new System.Windows.Forms.Padding(18, 4, 3, 3);
			this._TemplateSettingsTextBox.Name = "_TemplateSettingsTextBox";
			this._TemplateSettingsTextBox.Size = new System.Drawing.Size(437, 22);
			this._TemplateSettingsTextBox.TabIndex = 1;
			// 
			// _TemplateSettingsButton
			// 
			this._TemplateSettingsButton.AutoSize = true;
			this._TemplateSettingsButton.Location = new System.Drawing.Point(596, 32);
			this._TemplateSettingsButton.Name = "_TemplateSettingsButton";
			this._TemplateSettingsButton.Size = new System.Drawing.Size(29, 24);
			this._TemplateSettingsButton.TabIndex = 0;
			this._TemplateSettingsButton.Text = "...";
			this._TemplateSettingsButton.UseVisualStyleBackColor = true;
			this._TemplateSettingsButton.Click += new System.EventHandler(this._TemplateButton_Click);
			// 
			// _TemplateDataAutoDescLabel
			// 
			this._TemplateDataAutoDescLabel.AutoSize = true;
			this._TemplateDataAutoDescLabel.Location = new System.Drawing.Point(12, 65);
			this._TemplateDataAutoDescLabel.Margin = new System.Windows.Forms.Padding(12, 6, 3, 3);
			this._TemplateDataAutoDescLabel.Name = "_TemplateDataAutoDescLabel";
			this._TemplateDataAutoDescLabel.Size = new System.Drawing.Size(110, 14);
			this._TemplateDataAutoDescLabel.TabIndex = 0;
			this._TemplateDataAutoDescLabel.Text = "Logging Auto Data";
			// 
			// _TemplateDataAutoTextBox
			// 
			this._LayoutPanel.SetColumnSpan(this._TemplateDataAutoTextBox, 2);
			this._TemplateDataAutoTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this._ErrorProvider.SetIconAlignment(this._TemplateDataAutoTextBox, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this._ErrorProvider.SetIconPadding(this._TemplateDataAutoTextBox, 3);
			this._TemplateDataAutoTextBox.Location = new System.Drawing.Point(153, 63);
			this._TemplateDataAutoTextBox.Margin = new System.Windows.Forms.Padding(18, 4, 3, 3);
			this._TemplateDataAutoTextBox.Name = "_TemplateDataAutoTextBox";
			this._TemplateDataAutoTextBox.Size = new System.Drawing.Size(437, 22);
			this._TemplateDataAutoTextBox.TabIndex = 3;
			// 
			// _TemplateDataAutoButton
			// 
			this._TemplateDataAutoButton.AutoSize = true;
			this._TemplateDataAutoButton.Location = new System.Drawing.Point(596, 62);
			this._TemplateDataAutoButton.Name = "_TemplateDataAutoButton";
			this._TemplateDataAutoButton.Size = new System.Drawing.Size(29, 24);
			this._TemplateDataAutoButton.TabIndex = 1;
			this._TemplateDataAutoButton.Text = "...";
			this._TemplateDataAutoButton.UseVisualStyleBackColor = true;
			this._TemplateDataAutoButton.Click += new System.EventHandler(this._TemplateButton_Click);
			// 
			// _TemplateAlarmsButton
			// 
			this._TemplateAlarmsButton.AutoSize = true;
			this._TemplateAlarmsButton.Location = new System.Drawing.Point(596, 122);
			this._TemplateAlarmsButton.Name = "_TemplateAlarmsButton";
			this._TemplateAlarmsButton.Size = new System.Drawing.Size(29, 24);
			this._TemplateAlarmsButton.TabIndex = 2;
			this._TemplateAlarmsButton.Text = "...";
			this._TemplateAlarmsButton.UseVisualStyleBackColor = true;
			this._TemplateAlarmsButton.Click += new System.EventHandler(this._TemplateButton_Click);
			// 
			// _TemplateEventButton
			// 
			this._TemplateEventButton.AutoSize = true;
			this._TemplateEventButton.Location = new System.Drawing.Point(596, 152);
			this._TemplateEventButton.Name = "_TemplateEventButton";
			this._TemplateEventButton.Size = new System.Drawing.Size(29, 24);
			this._TemplateEventButton.TabIndex = 3;
			this._TemplateEventButton.Text = "...";
			this._TemplateEventButton.UseVisualStyleBackColor = true;
			this._TemplateEventButton.Click += new System.EventHandler(this._TemplateButton_Click);
			// 
			// _TemplateAlarmDescLabel
			// 
			this._TemplateAlarmDescLabel.AutoSize = true;
			this._TemplateAlarmDescLabel.Location = new System.Drawing.Point(12, 125);
			this._TemplateAlarmDescLabel.Margin = new System.Windows.Forms.Padding(12, 6, 3, 3);
			this._TemplateAlarmDescLabel.Name = "_TemplateAlarmDescLabel";
			this._TemplateAlarmDescLabel.Size = new System.Drawing.Size(89, 14);
			this._TemplateAlarmDescLabel.TabIndex = 0;
			this._TemplateAlarmDescLabel.Text = "Logging Alarms";
			// 
			// _TemplateEventDescLabel
			// 
			this._TemplateEventDescLabel.AutoSize = true;
			this._TemplateEventDescLabel.Location = new System.Drawing.Point(12, 155);
			this._TemplateEventDescLabel.Margin = new System.Windows.Forms.Padding(12, 6, 3, 3);
			this._TemplateEventDescLabel.Name = "_TemplateEventDescLabel";
			this._TemplateEventDescLabel.Size = new System.Drawing.Size(91, 14);
			this._TemplateEventDescLabel.TabIndex = 0;
			this._TemplateEventDescLabel.Text = "Logging Events";
			// 
			// _TemplateAlarmTextBox
			// 
			this._LayoutPanel.SetColumnSpan(this._TemplateAlarmTextBox, 2);
			this._TemplateAlarmTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this._ErrorProvider.SetIconAlignment(this._TemplateAlarmTextBox, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this._ErrorProvider.SetIconPadding(this._TemplateAlarmTextBox, 3);
			this._TemplateAlarmTextBox.Location = new System.Drawing.Point(153, 123);
			this._TemplateAlarmTextBox.Margin = new System.Windows.Forms.Padding(18, 4, 3, 3);
			this._TemplateAlarmTextBox.Name = "_TemplateAlarmTextBox";
			this._TemplateAlarmTextBox.Size = new System.Drawing.Size(437, 22);
			this._TemplateAlarmTextBox.TabIndex = 3;
			// 
			// _TemplateEventTextBox
			// 
			this._LayoutPanel.SetColumnSpan(this._TemplateEventTextBox, 2);
			this._TemplateEventTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this._ErrorProvider.SetIconAlignment(this._TemplateEventTextBox, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this._ErrorProvider.SetIconPadding(this._TemplateEventTextBox, 3);
			this._TemplateEventTextBox.Location = new System.Drawing.Point(153, 153);
			this._TemplateEventTextBox.Margin = new System.Windows.Forms.Padding(18, 4, 3, 3);
			this._TemplateEventTextBox.Name = "_TemplateEventTextBox";
			this._TemplateEventTextBox.Size = new System.Drawing.Size(437, 22);
			this._TemplateEventTextBox.TabIndex = 3;
			// 
			// _TemplateGroupDescLabel
			// 
			this._TemplateGroupDescLabel.AutoSize = true;
			this._LayoutPanel.SetColumnSpan(this._TemplateGroupDescLabel, 2);
			this._TemplateGroupDescLabel.Location = new System.Drawing.Point(3, 6);
			this._TemplateGroupDescLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 9);
			this._TemplateGroupDescLabel.Name = "_TemplateGroupDescLabel";
			this._TemplateGroupDescLabel.Size = new System.Drawing.Size(116, 14);
			this._TemplateGroupDescLabel.TabIndex = 0;
			this._TemplateGroupDescLabel.Text = "Report template for";
			// 
			// _ReportViewerPathLabel
			// 
			this._ReportViewerPathLabel.AutoSize = true;
			this._ReportViewerPathLabel.Location = new System.Drawing.Point(3, 255);
			this._ReportViewerPathLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._ReportViewerPathLabel.Name = "_ReportViewerPathLabel";
			this._ReportViewerPathLabel.Size = new System.Drawing.Size(84, 14);
			this._ReportViewerPathLabel.TabIndex = 0;
			this._ReportViewerPathLabel.Text = "Report viewer";
			// 
			// _ReportViewerPathTextBox
			// 
			this._LayoutPanel.SetColumnSpan(this._ReportViewerPathTextBox, 2);
			this._ReportViewerPathTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this._ErrorProvider.SetIconAlignment(this._ReportViewerPathTextBox, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this._ErrorProvider.SetIconPadding(this._ReportViewerPathTextBox, 3);
			this._ReportViewerPathTextBox.Location = new System.Drawing.Point(153, 253);
			this._ReportViewerPathTextBox.Margin = new System.Windows.Forms.Padding(18, 4, 3, 3);
			this._ReportViewerPathTextBox.Name = "_ReportViewerPathTextBox";
			this._ReportViewerPathTextBox.Size = new System.Drawing.Size(437, 22);
			this._ReportViewerPathTextBox.TabIndex = 4;
			// 
			// _ReportViewerPathButton
			// 
			this._ReportViewerPathButton.AutoSize = true;
			this._ReportViewerPathButton.Location = new System.Drawing.Point(596, 252);
			this._ReportViewerPathButton.Name = "_ReportViewerPathButton";
			this._ReportViewerPathButton.Size = new System.Drawing.Size(29, 24);
			this._ReportViewerPathButton.TabIndex = 3;
			this._ReportViewerPathButton.Text = "...";
			this._ReportViewerPathButton.UseVisualStyleBackColor = true;
			this._ReportViewerPathButton.Click += new System.EventHandler(this._ReportViewerPathButton_Click);
			// 
			// _ReportViewerOpenCheckBox
			// 
			this._ReportViewerOpenCheckBox.AutoSize = true;
			this._ReportViewerOpenCheckBox.Location = new System.Drawing.Point(153, 283);
			this._ReportViewerOpenCheckBox.Margin = new System.Windows.Forms.Padding(18, 4, 3, 3);
			this._ReportViewerOpenCheckBox.Name = "_ReportViewerOpenCheckBox";
			this._ReportViewerOpenCheckBox.Size = new System.Drawing.Size(257, 18);
			this._ReportViewerOpenCheckBox.TabIndex = 5;
			this._ReportViewerOpenCheckBox.Text = "Open reports in report viewer after saving";
			this._ReportViewerOpenCheckBox.UseVisualStyleBackColor = true;
			// 
			// _ReportFolderDescLabel
			// 
			this._ReportFolderDescLabel.AutoSize = true;
			this._ReportFolderDescLabel.Location = new System.Drawing.Point(3, 205);
			this._ReportFolderDescLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._ReportFolderDescLabel.Name = "_ReportFolderDescLabel";
			this._ReportFolderDescLabel.Size = new System.Drawing.Size(121, 14);
			this._ReportFolderDescLabel.TabIndex = 0;
			this._ReportFolderDescLabel.Text = "Report output folder";
			// 
			// _ReportFolderButton
			// 
			this._ReportFolderButton.AutoSize = true;
			this._ReportFolderButton.Location = new System.Drawing.Point(596, 202);
			this._ReportFolderButton.Name = "_ReportFolderButton";
			this._ReportFolderButton.Size = new System.Drawing.Size(29, 24);
			this._ReportFolderButton.TabIndex = 3;
			this._ReportFolderButton.Text = "...";
			this._ReportFolderButton.UseVisualStyleBackColor = true;
			this._ReportFolderButton.Click += new System.EventHandler(this._ReportFolderButton_Click);
			// 
			// _ReportViewerInstallLink
			// 
			this._ReportViewerInstallLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
			this._ReportViewerInstallLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._ReportViewerInstallLink.AutoSize = true;
			this._ReportViewerInstallLink.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ReportViewerInstallLink.LinkColor = System.Drawing.Color.SteelBlue;
			this._ReportViewerInstallLink.Location = new System.Drawing.Point(462, 285);
			this._ReportViewerInstallLink.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._ReportViewerInstallLink.Name = "_ReportViewerInstallLink";
			this._ReportViewerInstallLink.Size = new System.Drawing.Size(128, 14);
			this._ReportViewerInstallLink.TabIndex = 25;
			this._ReportViewerInstallLink.TabStop = true;
			this._ReportViewerInstallLink.Text = "Install Excel Viewer ...";
			this._ReportViewerInstallLink.Visible = false;
			this._ReportViewerInstallLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
			this._ReportViewerInstallLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._ReportViewerInstallLink_LinkClicked);
			// 
			// _OnlineDataFolderDescLabel
			// 
			this._OnlineDataFolderDescLabel.AutoSize = true;
			this._OnlineDataFolderDescLabel.Location = new System.Drawing.Point(3, 380);
			this._OnlineDataFolderDescLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._OnlineDataFolderDescLabel.Name = "_OnlineDataFolderDescLabel";
			this._OnlineDataFolderDescLabel.Size = new System.Drawing.Size(104, 14);
			this._OnlineDataFolderDescLabel.TabIndex = 0;
			this._OnlineDataFolderDescLabel.Text = "Online data folder";
			// 
			// _OnlineDataFolderButton
			// 
			this._OnlineDataFolderButton.AutoSize = true;
			this._OnlineDataFolderButton.Location = new System.Drawing.Point(596, 377);
			this._OnlineDataFolderButton.Name = "_OnlineDataFolderButton";
			this._OnlineDataFolderButton.Size = new System.Drawing.Size(29, 24);
			this._OnlineDataFolderButton.TabIndex = 3;
			this._OnlineDataFolderButton.Text = "...";
			this._OnlineDataFolderButton.UseVisualStyleBackColor = true;
			this._OnlineDataFolderButton.Click += new System.EventHandler(this._OnlineDataFolderButton_Click);
			// 
			// _DefaultSettingsLink
			// 
			this._DefaultSettingsLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
			this._DefaultSettingsLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._DefaultSettingsLink.AutoSize = true;
			this._LayoutPanel.SetColumnSpan(this._DefaultSettingsLink, 2);
			this._DefaultSettingsLink.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._DefaultSettingsLink.LinkColor = System.Drawing.Color.SteelBlue;
			this._DefaultSettingsLink.Location = new System.Drawing.Point(499, 465);
			this._DefaultSettingsLink.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._DefaultSettingsLink.Name = "_DefaultSettingsLink";
			this._DefaultSettingsLink.Size = new System.Drawing.Size(126, 14);
			this._DefaultSettingsLink.TabIndex = 25;
			this._DefaultSettingsLink.TabStop = true;
			this._DefaultSettingsLink.Text = "Apply default settings";
			this._DefaultSettingsLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
			this._DefaultSettingsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._DefaultSettingsLink_LinkClicked);
			// 
			// _TemplateDataManualDescLabel
			// 
			this._TemplateDataManualDescLabel.AutoSize = true;
			this._TemplateDataManualDescLabel.Location = new System.Drawing.Point(12, 95);
			this._TemplateDataManualDescLabel.Margin = new System.Windows.Forms.Padding(12, 6, 3, 3);
			this._TemplateDataManualDescLabel.Name = "_TemplateDataManualDescLabel";
			this._TemplateDataManualDescLabel.Size = new System.Drawing.Size(120, 14);
			this._TemplateDataManualDescLabel.TabIndex = 0;
			this._TemplateDataManualDescLabel.Text = "Logging Manual Data";
			// 
			// _TemplateDataManualButton
			// 
			this._TemplateDataManualButton.AutoSize = true;
			this._TemplateDataManualButton.Location = new System.Drawing.Point(596, 92);
			this._TemplateDataManualButton.Name = "_TemplateDataManualButton";
			this._TemplateDataManualButton.Size = new System.Drawing.Size(29, 24);
			this._TemplateDataManualButton.TabIndex = 2;
			this._TemplateDataManualButton.Text = "...";
			this._TemplateDataManualButton.UseVisualStyleBackColor = true;
			this._TemplateDataManualButton.Click += new System.EventHandler(this._TemplateButton_Click);
			// 
			// _TemplateMapsDescLabel
			// 
			this._TemplateMapsDescLabel.AutoSize = true;
			this._TemplateMapsDescLabel.Location = new System.Drawing.Point(3, 330);
			this._TemplateMapsDescLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._TemplateMapsDescLabel.Name = "_TemplateMapsDescLabel";
			this._TemplateMapsDescLabel.Size = new System.Drawing.Size(127, 14);
			this._TemplateMapsDescLabel.TabIndex = 0;
			this._TemplateMapsDescLabel.Text = "Maps viewer template";
			// 
			// _TemplateMapsButton
			// 
			this._TemplateMapsButton.AutoSize = true;
			this._TemplateMapsButton.Location = new System.Drawing.Point(596, 327);
			this._TemplateMapsButton.Name = "_TemplateMapsButton";
			this._TemplateMapsButton.Size = new System.Drawing.Size(29, 24);
			this._TemplateMapsButton.TabIndex = 3;
			this._TemplateMapsButton.Text = "...";
			this._TemplateMapsButton.UseVisualStyleBackColor = true;
			this._TemplateMapsButton.Click += new System.EventHandler(this._TemplateButton_Click);
			// 
			// _ResponsesFolderDescLabel
			// 
			this._ResponsesFolderDescLabel.AutoSize = true;
			this._ResponsesFolderDescLabel.Location = new System.Drawing.Point(3, 410);
			this._ResponsesFolderDescLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._ResponsesFolderDescLabel.Name = "_ResponsesFolderDescLabel";
			this._ResponsesFolderDescLabel.Size = new System.Drawing.Size(99, 14);
			this._ResponsesFolderDescLabel.TabIndex = 0;
			this._ResponsesFolderDescLabel.Text = "Responses folder";
			// 
			// _ResponsesFolderTextBox
			// 
			this._LayoutPanel.SetColumnSpan(this._ResponsesFolderTextBox, 2);
			this._ResponsesFolderTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this._ErrorProvider.SetIconAlignment(this._ResponsesFolderTextBox, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this._ErrorProvider.SetIconPadding(this._ResponsesFolderTextBox, 3);
			this._ResponsesFolderTextBox.Location = new System.Drawing.Point(153, 408);
			this._ResponsesFolderTextBox.Margin = new System.Windows.Forms.Padding(18, 4, 3, 3);
			this._ResponsesFolderTextBox.Name = "_ResponsesFolderTextBox";
			this._ResponsesFolderTextBox.Size = new System.Drawing.Size(437, 22);
			this._ResponsesFolderTextBox.TabIndex = 29;
			// 
			// _ResponsesFolderButton
			// 
			this._ResponsesFolderButton.AutoSize = true;
			this._ResponsesFolderButton.Location = new System.Drawing.Point(596, 407);
			this._ResponsesFolderButton.Name = "_ResponsesFolderButton";
			this._ResponsesFolderButton.Size = new System.Drawing.Size(29, 24);
			this._ResponsesFolderButton.TabIndex = 30;
			this._ResponsesFolderButton.Text = "...";
			this._ResponsesFolderButton.UseVisualStyleBackColor = true;
			this._ResponsesFolderButton.Click += new System.EventHandler(this._ResponsesFolderButton_Click);
			// 
			// _ErrorProvider
			// 
			this._ErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this._ErrorProvider.ContainerControl = this;
			// 
			// PageProgramSettings
			// 
			this.Controls.Add(this._LayoutPanel);
			this.Name = "PageProgramSettings";
			this._LayoutPanel.ResumeLayout(false);
			this._LayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._ErrorProvider)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// One helper serves both directions so that each setting is mapped in a single line:
		/// tocontrol true writes the setting into the box, false reads the box back into the
		/// setting through the ref argument.
		/// </summary>
		private void _UpdateTextBox(TextBox textbox, ref string text, bool tocontrol)
		{
			if (tocontrol)
			{
				textbox.Text = text;
			}
			else
			{
				text = textbox.Text;
			}
		}

		private void _UpdateCheckBox(CheckBox checkbox, ref bool value, bool tocontrol)
		{
			if (tocontrol)
			{
				checkbox.Checked = value;
			}
			else
			{
				value = checkbox.Checked;
			}
		}

		/// <summary>
		/// Passing by ref requires these ProgramSettings members to be fields, not properties. A
		/// new setting needs one line here to be both shown and saved.
		/// </summary>
		private void _UpdateValues(bool tocontrol)
		{
			this._UpdateTextBox(this._TemplateSettingsTextBox, ref ProgramSettings.TemplateSettingsPath, tocontrol);
			this._UpdateTextBox(this._TemplateDataAutoTextBox, ref ProgramSettings.TemplateLoggingDataAutoPath, tocontrol);
			this._UpdateTextBox(this._TemplateDataManualTextBox, ref ProgramSettings.TemplateLoggingDataManualPath, tocontrol);
			this._UpdateTextBox(this._TemplateAlarmTextBox, ref ProgramSettings.TemplateLoggingAlarmPath, tocontrol);
			this._UpdateTextBox(this._TemplateEventTextBox, ref ProgramSettings.TemplateLoggingEventPath, tocontrol);
			this._UpdateTextBox(this._ReportFolderTextBox, ref ProgramSettings.ReportOutputFolder, tocontrol);
			this._UpdateTextBox(this._ReportViewerPathTextBox, ref ProgramSettings.ReportApplicationPath, tocontrol);
			this._UpdateCheckBox(this._ReportViewerOpenCheckBox, ref ProgramSettings.ReportOpenAfterSaving, tocontrol);
			this._UpdateTextBox(this._TemplateMapsTextBox, ref ProgramSettings.TemplateMapsViewerPath, tocontrol);
			this._UpdateTextBox(this._OnlineDataFolderTextBox, ref ProgramSettings.OnlineDataOutputFolder, tocontrol);
			this._UpdateTextBox(this._ResponsesFolderTextBox, ref ProgramSettings.ResponsesOutputFolder, tocontrol);
		}

		/// <summary>
		/// When platformIndependent is true, the path may start with an optional drive letter or a
		/// backslash root, followed by backslash-separated segments that are ".", "..", or names
		/// that neither start nor end with a dot or space. The last segment must be such a name.
		/// None of \ / : * ? " | &lt; &gt; is allowed anywhere, so an empty string fails.
		/// </summary>
		public static bool IsValidFileName(string expression, bool platformIndependent = true)
		{
			string pattern;
			if (platformIndependent)
			{
				pattern = @"^(([a-zA-Z]:|\\)\\)?(((\.)|(\.\.)|([^\\/:\*\?""\|<>\. ](([^\\/:\*\?""\|<>\. ])|([^\\/:\*\?""\|<>]*[^\\/:\*\?""\|<>\. ]))?))\\)*[^\\/:\*\?""\|<>\. ](([^\\/:\*\?""\|<>\. ])|([^\\/:\*\?""\|<>]*[^\\/:\*\?""\|<>\. ]))?$";
			}
			else
			{
				// The lookahead rejects the names PRN, AUX, CLOCK$, NUL, CON, COMn, LPTn and names
				// starting with a dot, each with or without an extension. The rest requires one or
				// more characters with no control characters and none of \ ? * : " ; | /.
				pattern = @"^(?!^(PRN|AUX|CLOCK\$|NUL|CON|COM\d|LPT\d|\..*)(\..+)?$)[^\x00-\x1f\\?*:\"";|/]+$";
			}
			// A null expression makes Regex.IsMatch throw; text box text passed in by this page is
			// never null.
			return Regex.IsMatch(expression, pattern, RegexOptions.CultureInvariant);
		}

		private DialogResult RunTemplateOpenFileDialog(string title, string path, string defaultpath, out string newpath)
		{
			var dialog = new OpenFileDialog();
			dialog.RestoreDirectory = true;
			dialog.Title = title;
			dialog.CheckFileExists = true;
			dialog.CheckPathExists = true;
			// The filter is chosen from the fallback path's extension, not the user's path. The
			// comparison is case-sensitive, so ".XLSX" reaches the default case and throws.
			var ext = Path.GetExtension(defaultpath);
			switch (ext)
			{
				case ".xlsx":
					dialog.Filter = "Excel file (*.xlxs)|*.xlsx|All files (*.*)|*.*";
					dialog.DefaultExt = ".xlsx";
					break;
				case ".html":
					dialog.Filter = "Html file (*.html)|*.html|All files (*.*)|*.*";
					dialog.DefaultExt = ".html";
					break;
				default:
					throw new ArgumentException("Not supported extension '" + ext + "'");
			}
			// Seeding order: an existing file first, then any path that is well formed even if it
			// is missing, then the fallback. For example, an empty box fails both tests and opens
			// at the DeviceReports default.
			if (File.Exists(path))
			{
				dialog.FileName = Path.GetFileName(path);
				dialog.InitialDirectory = Path.GetDirectoryName(path);
			}
			else if (IsValidFileName(path, true))
			{
				dialog.FileName = Path.GetFileName(path);
				dialog.InitialDirectory = Path.GetDirectoryName(path);
			}
			else
			{
				dialog.FileName = Path.GetFileName(defaultpath);
				dialog.InitialDirectory = Path.GetDirectoryName(defaultpath);
			}
			var result = dialog.ShowDialog();
			// newpath stays null unless the user confirms with OK; callers check the returned
			// result before using it.
			newpath = null;
			if (DialogResult.OK == result)
			{
				newpath = dialog.FileName;
			}
			dialog.Dispose();
			return result;
		}
		#endregion Windows Form Designer Methods
    }
}
