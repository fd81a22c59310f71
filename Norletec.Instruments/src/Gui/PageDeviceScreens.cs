/*
 * Mirrors an instrument's display in a Windows Forms page. It reads a screen image from the
 * connected device at a chosen scale, shows it in a picture box, and can copy it to the clipboard
 * or save it in the user data folder. Key buttons send named key presses over a short-lived comm
 * connection, and can be followed by a fresh screen read. Each read sets the filename that the
 * store link reuses. OnIdle enables controls from the current image, that filename and the
 * connection state.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Norletec.Common;
using Norletec.Instruments;

namespace Norletec.Instruments.Gui
{
	public class PageDeviceScreens : PageDeviceBase
	{
		#region Construction

		/// <summary>
		/// Get folder for images. 
		/// </summary>
		private string _ImageFolder = Program.UserDataFolder;
		/// <summary>
		/// Get currently used .PNG filename. 
		/// </summary>
		private string _ImageFilename;

		/// <summary>
		/// Constructor.
		/// </summary>
		[System.ComponentModel.ToolboxItem(false)]
		public PageDeviceScreens()
		{
			InitializeComponent();
			// The scale option is not saved in the config, so each new page starts at scale x1.
			_Scale1RadioButton.Checked = true;
			// The folder is created up front so that "Open image folder" works before any image
			// has been stored.
			Directory.CreateDirectory(_ImageFolder);
		}

		#endregion
		#region PageDeviceBase overrides

		protected override void OnEnterPage()
		{
			base.OnEnterPage();
		}
		protected override void OnLeavePage()
		{
			base.OnLeavePage();
		}
		protected override void OnConfig(XmlConfig config, ReadWriteMode mode, string xsection)
		{
			base.OnConfig(config, mode, xsection);
			// Only these three checkboxes are read or written, under the given key names; the
			// scale choice is left out.
			config.Access(mode, xsection, "addframe", _AddFrameCheckBox);
			config.Access(mode, xsection, "storeimageafterread", _StoreImageAfterReadCheckBox);
			config.Access(mode, xsection, "readafterkeypress", _ReadAfterKeyPressCheckBox);
		}
		protected override void OnIdle()
		{
			base.OnIdle();

			// Enabled states are worked out again on every idle call. The store link stays
			// disabled until a successful read has set a filename.
			_CopyImageLink.Enabled = _PictureBox.Image!=null;
			_LayoutPanel.Enabled = DeviceConnected;
			_StoreImageLink.Enabled = _ImageFilename!=null;
		}

		#endregion
		#region Event handlers

		private void _CopyImageLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				Clipboard.SetImage(_PictureBox.Image);
				StatusText = "Image copied to clipboard";
			}
			catch(Exception ex)
			{
				Norletec.Gui.MessageBox.Error(ex);
			}
		}
		private void _KeyButton_Click(object sender, EventArgs e)
		{
			try
			{
				// The sender is a single button, so at most one test matches. A sender that
				// matches no button leaves the key null.
				string key = null;
				if (sender == _KeyLeftButton) key = "left";
				if (sender == _KeyMiddleButton) key = "middle";
				if (sender == _KeyRightButton) key = "right";
				if (sender == _KeyMoreButton) key = "more";
				if (sender == _KeyLessButton) key = "less";
				if (sender == _KeyEscButton) key = "back";
				if (sender == _KeyPrevButton) key = "prev";
				if (sender == _KeyNextButton) key = "next";
				if (sender == _KeyOkButton) key = "main";
				if (sender == _KeyMoreLessButton) key = "moreless";
				if (sender == _KeyPrevNextButton) key = "prevnext";
				
				// The comm object is opened for a single message and disposed at the end of the
				// using block, so it is closed before any follow-up read opens its own Device.
				using (CommBase comm = CommBase.Create(Connection))
				{
					comm.Open();
					CommMessage m = new CommMessage("norletec.display.key",key);
					comm.TransmitSafe(m);
				}

				// Calls the read handler directly. That handler shows its own errors, so a failed
				// read does not skip the status line below. The status line then replaces the
				// read's status text with the key message.
				if (_ReadAfterKeyPressCheckBox.Checked) _ReadScreenButton_Click(_ReadScreenButton,new EventArgs());

				StatusText = "Key '"+key+"' sended to instrument";
			}
			catch(Exception ex)
			{
				Norletec.Gui.MessageBox.Error(ex);
			}
		}
		private void _ReadScreenButton_Click(object sender, EventArgs e)
		{
			try
			{
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

				using (Device dev = new Device())
				{
					dev.Connect(Connection);

					// Radio buttons that share a container are exclusive, so the last matching
					// test gives the value. For example, with Scale4 checked the scale is 4; if
					// none is checked, it stays 3.
					int scale = 3;
					if (_Scale1RadioButton.Checked) scale = 1;
					if (_Scale2RadioButton.Checked) scale = 2;
					if (_Scale3RadioButton.Checked) scale = 3;
					if (_Scale4RadioButton.Checked) scale = 4;
					if (_Scale5RadioButton.Checked) scale = 5;
					bool addframe = _AddFrameCheckBox.Checked;
					bool storeimageafterread = _StoreImageAfterReadCheckBox.Checked;

					StatusText = "Reading image from instrument ...";

					Image image = dev.ReadScreen(scale, addframe);

					// The name is built as "<ident> unknown (<date part>).png". The second field
					// is always the literal "unknown".
					string dt = DateTime.Now.FormatToFilenamePart();
					string name = "unknown";
					string ident = dev.DeviceIdent;
					_ImageFilename = String.Format("{0} {1} ({2}).png", ident, name, dt);

					// The new image is set before the old one is disposed, so the picture box
					// never holds a disposed image.
					Image previous = _PictureBox.Image;
					_PictureBox.Image = image;
					if (previous != null) previous.Dispose();

					StatusText = "Reading image from instrument complete";

					if (storeimageafterread)
					{
						string fn = System.IO.Path.Combine(_ImageFolder, _ImageFilename);
						Directory.CreateDirectory(_ImageFolder);
						// Saves with an explicit PNG format. The folder is created again in case
						// it was removed after the constructor ran.
						_PictureBox.Image.Save(fn, ImageFormat.Png);
						StatusText = "Image stored to "+_ImageFolder;
					}
				}
			}
			catch(Exception ex)
			{
				Norletec.Gui.MessageBox.Error(ex);
			}
			finally
			{
				// Runs on success and on error, so the wait cursor never stays on screen.
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}
		private void _StoreImageLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Uses the name from the most recent read, so storing twice after one read writes
				// to the same path.
				string fn = System.IO.Path.Combine(_ImageFolder, _ImageFilename);
				Directory.CreateDirectory(_ImageFolder);
				_PictureBox.Image.Save(fn);
			}
			catch(Exception ex)
			{
				Norletec.Gui.MessageBox.Error(ex);
			}
		}
		private void _OpenImageFolderLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Hands the folder path to the shell, which opens it in the default file browser.
				Process.Start(_ImageFolder);
			}
			catch(Exception ex)
			{
				Norletec.Gui.MessageBox.Error(ex);
			}
		}
		
		#endregion

		#region Restore

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only when called from Dispose(), not from the
			// finalizer.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._LayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._CopyImageLink = new System.Windows.Forms.LinkLabel();
			this._PictureBox = new System.Windows.Forms.PictureBox();
			this._KeyButtonLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._KeyEscButton = new System.Windows.Forms.Button();
			this._KeyLeftButton = new System.Windows.Forms.Button();
			this._KeyRightButton = new System.Windows.Forms.Button();
			this._KeyMiddleButton = new System.Windows.Forms.Button();
			this._KeyMoreButton = new System.Windows.Forms.Button();
			this._KeyLessButton = new System.Windows.Forms.Button();
			this._KeyPrevButton = new System.Windows.Forms.Button();
			this._KeyNextButton = new System.Windows.Forms.Button();
			this._KeyOkButton = new System.Windows.Forms.Button();
			this._ActionTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._OpenImageFolderLink = new System.Windows.Forms.LinkLabel();
			this._StoreImageLink = new System.Windows.Forms.LinkLabel();
			this._ReadScreenButton = new System.Windows.Forms.Button();
			this._OptionsTitleLabel = new System.Windows.Forms.Label();
			this._Scale1RadioButton = new System.Windows.Forms.RadioButton();
			this._Scale2RadioButton = new System.Windows.Forms.RadioButton();
			this._Scale3RadioButton = new System.Windows.Forms.RadioButton();
			this._Scale4RadioButton = new System.Windows.Forms.RadioButton();
			this._Scale5RadioButton = new System.Windows.Forms.RadioButton();
			this._AddFrameCheckBox = new System.Windows.Forms.CheckBox();
			this._StoreImageAfterReadCheckBox = new System.Windows.Forms.CheckBox();
			this._ReadAfterKeyPressCheckBox = new System.Windows.Forms.CheckBox();
			this._ActionSeparator = new Norletec.Gui.SeparatorLine();
			this._KeyPrevNextButton = new System.Windows.Forms.Button();
			this._KeyMoreLessButton = new System.Windows.Forms.Button();
			this._LayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._PictureBox)).BeginInit();
			this._KeyButtonLayoutPanel.SuspendLayout();
			this._ActionTableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _LayoutPanel
			// 
			this._LayoutPanel.ColumnCount = 5;
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
			this._LayoutPanel.Controls.Add(this._CopyImageLink, 1, 0);
			this._LayoutPanel.Controls.Add(this._PictureBox, 1, 1);
			this._LayoutPanel.Controls.Add(this._KeyButtonLayoutPanel, 1, 2);
			this._LayoutPanel.Controls.Add(this._ActionTableLayoutPanel, 4, 0);
			this._LayoutPanel.Controls.Add(this._ActionSeparator, 3, 0);
			this._LayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._LayoutPanel.Location = new System.Drawing.Point(6, 68);
			this._LayoutPanel.Name = "_LayoutPanel";
			this._LayoutPanel.RowCount = 4;
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._LayoutPanel.Size = new System.Drawing.Size(628, 426);
			this._LayoutPanel.TabIndex = 3;
			// 
			// _CopyImageLink
			// 
			this._CopyImageLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
			this._CopyImageLink.AutoSize = true;
			this._LayoutPanel.SetColumnSpan(this._CopyImageLink, 2);
			this._CopyImageLink.DisabledLinkColor = System.Drawing.SystemColors.ControlDark;
			this._CopyImageLink.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this._CopyImageLink.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._CopyImageLink.LinkColor = System.Drawing.Color.SteelBlue;
			this._CopyImageLink.Location = new System.Drawing.Point(3, 3);
			this._CopyImageLink.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
			this._CopyImageLink.Name = "_CopyImageLink";
			this._CopyImageLink.Size = new System.Drawing.Size(402, 14);
			this._CopyImageLink.TabIndex = 9;
			this._CopyImageLink.TabStop = true;
			this._CopyImageLink.Text = "Copy image";
			this._CopyImageLink.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this._CopyImageLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
			this._CopyImageLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(_CopyImageLink_LinkClicked);
			// 
			// _PictureBox
			// 
			this._PictureBox.Dock = System.Windows.Forms.DockStyle.Top;
			this._PictureBox.Location = new System.Drawing.Point(6, 26);
			this._PictureBox.Margin = new System.Windows.Forms.Padding(6);
			this._PictureBox.MinimumSize = new System.Drawing.Size(128, 64);
			this._PictureBox.Name = "_PictureBox";
			this._PictureBox.Size = new System.Drawing.Size(396, 192);
			this._PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this._PictureBox.TabIndex = 0;
			this._PictureBox.TabStop = false;
			// 
			// _KeyButtonLayoutPanel
			// 
			this._KeyButtonLayoutPanel.AutoSize = true;
			this._KeyButtonLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._KeyButtonLayoutPanel.ColumnCount = 5;
			this._KeyButtonLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this._KeyButtonLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33332F));
			this._KeyButtonLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
			this._KeyButtonLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
			this._KeyButtonLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this._KeyButtonLayoutPanel.Controls.Add(this._KeyMoreLessButton, 0, 1);
			this._KeyButtonLayoutPanel.Controls.Add(this._KeyEscButton, 1, 3);
			this._KeyButtonLayoutPanel.Controls.Add(this._KeyLeftButton, 1, 0);
			this._KeyButtonLayoutPanel.Controls.Add(this._KeyRightButton, 3, 0);
			this._KeyButtonLayoutPanel.Controls.Add(this._KeyMiddleButton, 2, 0);
			this._KeyButtonLayoutPanel.Controls.Add(this._KeyMoreButton, 1, 1);
			this._KeyButtonLayoutPanel.Controls.Add(this._KeyLessButton, 1, 2);
			this._KeyButtonLayoutPanel.Controls.Add(this._KeyPrevButton, 3, 1);
			this._KeyButtonLayoutPanel.Controls.Add(this._KeyNextButton, 3, 2);
			this._KeyButtonLayoutPanel.Controls.Add(this._KeyOkButton, 3, 3);
			this._KeyButtonLayoutPanel.Controls.Add(this._KeyPrevNextButton, 4, 1);
			this._KeyButtonLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this._KeyButtonLayoutPanel.Location = new System.Drawing.Point(3, 227);
			this._KeyButtonLayoutPanel.Name = "_KeyButtonLayoutPanel";
			this._KeyButtonLayoutPanel.RowCount = 4;
			this._KeyButtonLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._KeyButtonLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._KeyButtonLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._KeyButtonLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._KeyButtonLayoutPanel.Size = new System.Drawing.Size(402, 116);
			this._KeyButtonLayoutPanel.TabIndex = 5;
			// 
			// _KeyEscButton
			// 
			this._KeyEscButton.AutoSize = true;
			this._KeyEscButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._KeyEscButton.Dock = System.Windows.Forms.DockStyle.Top;
			this._KeyEscButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._KeyEscButton.Location = new System.Drawing.Point(27, 90);
			this._KeyEscButton.MinimumSize = new System.Drawing.Size(0, 23);
			this._KeyEscButton.Name = "_KeyEscButton";
			this._KeyEscButton.Size = new System.Drawing.Size(111, 23);
			this._KeyEscButton.TabIndex = 10;
			this._KeyEscButton.Text = "X";
			this._KeyEscButton.UseVisualStyleBackColor = true;
			this._KeyEscButton.Click += new System.EventHandler(_KeyButton_Click);
			// 
			// _KeyLeftButton
			// 
			this._KeyLeftButton.AutoSize = true;
			this._KeyLeftButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._KeyLeftButton.Dock = System.Windows.Forms.DockStyle.Top;
			this._KeyLeftButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._KeyLeftButton.Location = new System.Drawing.Point(27, 3);
			this._KeyLeftButton.MinimumSize = new System.Drawing.Size(0, 23);
			this._KeyLeftButton.Name = "_KeyLeftButton";
			this._KeyLeftButton.Size = new System.Drawing.Size(111, 23);
			this._KeyLeftButton.TabIndex = 2;
			this._KeyLeftButton.Text = "left";
			this._KeyLeftButton.UseVisualStyleBackColor = true;
			this._KeyLeftButton.Click += new System.EventHandler(_KeyButton_Click);
			// 
			// _KeyRightButton
			// 
			this._KeyRightButton.AutoSize = true;
			this._KeyRightButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._KeyRightButton.Dock = System.Windows.Forms.DockStyle.Top;
			this._KeyRightButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._KeyRightButton.Location = new System.Drawing.Point(262, 3);
			this._KeyRightButton.MinimumSize = new System.Drawing.Size(0, 23);
			this._KeyRightButton.Name = "_KeyRightButton";
			this._KeyRightButton.Size = new System.Drawing.Size(112, 23);
			this._KeyRightButton.TabIndex = 4;
			this._KeyRightButton.Text = "right";
			this._KeyRightButton.UseVisualStyleBackColor = true;
			this._KeyRightButton.Click += new System.EventHandler(_KeyButton_Click);
			// 
			// _KeyMiddleButton
			// 
			this._KeyMiddleButton.AutoSize = true;
			this._KeyMiddleButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._KeyMiddleButton.Dock = System.Windows.Forms.DockStyle.Top;
			this._KeyMiddleButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._KeyMiddleButton.Location = new System.Drawing.Point(144, 3);
			this._KeyMiddleButton.MinimumSize = new System.Drawing.Size(0, 23);
			this._KeyMiddleButton.Name = "_KeyMiddleButton";
			this._KeyMiddleButton.Size = new System.Drawing.Size(112, 23);
			this._KeyMiddleButton.TabIndex = 3;
			this._KeyMiddleButton.Text = "midle";
			this._KeyMiddleButton.UseVisualStyleBackColor = true;
			this._KeyMiddleButton.Click += new System.EventHandler(_KeyButton_Click);
			// 
			// _KeyMoreButton
			// 
			this._KeyMoreButton.AutoSize = true;
			this._KeyMoreButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._KeyMoreButton.Dock = System.Windows.Forms.DockStyle.Top;
			this._KeyMoreButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._KeyMoreButton.Location = new System.Drawing.Point(27, 32);
			this._KeyMoreButton.MinimumSize = new System.Drawing.Size(0, 23);
			this._KeyMoreButton.Name = "_KeyMoreButton";
			this._KeyMoreButton.Size = new System.Drawing.Size(111, 23);
			this._KeyMoreButton.TabIndex = 5;
			this._KeyMoreButton.Text = "+";
			this._KeyMoreButton.UseVisualStyleBackColor = true;
			this._KeyMoreButton.Click += new System.EventHandler(_KeyButton_Click);
			// 
			// _KeyLessButton
			// 
			this._KeyLessButton.AutoSize = true;
			this._KeyLessButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._KeyLessButton.Dock = System.Windows.Forms.DockStyle.Top;
			this._KeyLessButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._KeyLessButton.Location = new System.Drawing.Point(27, 61);
			this._KeyLessButton.MinimumSize = new System.Drawing.Size(0, 23);
			this._KeyLessButton.Name = "_KeyLessButton";
			this._KeyLessButton.Size = new System.Drawing.Size(111, 23);
			this._KeyLessButton.TabIndex = 6;
			this._KeyLessButton.Text = "-";
			this._KeyLessButton.UseVisualStyleBackColor = true;
			this._KeyLessButton.Click += new System.EventHandler(_KeyButton_Click);
			// 
			// _KeyPrevButton
			// 
			this._KeyPrevButton.AutoSize = true;
			this._KeyPrevButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._KeyPrevButton.Dock = System.Windows.Forms.DockStyle.Top;
			this._KeyPrevButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._KeyPrevButton.Location = new System.Drawing.Point(262, 32);
			this._KeyPrevButton.MinimumSize = new System.Drawing.Size(0, 23);
			this._KeyPrevButton.Name = "_KeyPrevButton";
			this._KeyPrevButton.Size = new System.Drawing.Size(112, 23);
			this._KeyPrevButton.TabIndex = 7;
			this._KeyPrevButton.Text = "Prev";
			this._KeyPrevButton.UseVisualStyleBackColor = true;
			this._KeyPrevButton.Click += new System.EventHandler(_KeyButton_Click);
			// 
			// _KeyNextButton
			// 
			this._KeyNextButton.AutoSize = true;
			this._KeyNextButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._KeyNextButton.Dock = System.Windows.Forms.DockStyle.Top;
			this._KeyNextButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._KeyNextButton.Location = new System.Drawing.Point(262, 61);
			this._KeyNextButton.MinimumSize = new System.Drawing.Size(0, 23);
			this._KeyNextButton.Name = "_KeyNextButton";
			this._KeyNextButton.Size = new System.Drawing.Size(112, 23);
			this._KeyNextButton.TabIndex = 8;
			this._KeyNextButton.Text = "Next";
			this._KeyNextButton.UseVisualStyleBackColor = true;
			this._KeyNextButton.Click += new System.EventHandler(_KeyButton_Click);
			// 
			// _KeyOkButton
			// 
			this._KeyOkButton.AutoSize = true;
			this._KeyOkButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._KeyOkButton.Dock = System.Windows.Forms.DockStyle.Top;
			this._KeyOkButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._KeyOkButton.Location = new System.Drawing.Point(262, 90);
			this._KeyOkButton.MinimumSize = new System.Drawing.Size(0, 23);
			this._KeyOkButton.Name = "_KeyOkButton";
			this._KeyOkButton.Size = new System.Drawing.Size(112, 23);
			this._KeyOkButton.TabIndex = 9;
			this._KeyOkButton.Text = "Ok";
			this._KeyOkButton.UseVisualStyleBackColor = true;
			this._KeyOkButton.Click += new System.EventHandler(_KeyButton_Click);
			// 
			// _ActionTableLayoutPanel
			// 
			this._ActionTableLayoutPanel.ColumnCount = 1;
			this._ActionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._ActionTableLayoutPanel.Controls.Add(this._OpenImageFolderLink, 0, 14);
			this._ActionTableLayoutPanel.Controls.Add(this._StoreImageLink, 0, 13);
			this._ActionTableLayoutPanel.Controls.Add(this._ReadScreenButton, 0, 0);
			this._ActionTableLayoutPanel.Controls.Add(this._OptionsTitleLabel, 0, 1);
			this._ActionTableLayoutPanel.Controls.Add(this._Scale1RadioButton, 0, 2);
			this._ActionTableLayoutPanel.Controls.Add(this._Scale2RadioButton, 0, 3);
			this._ActionTableLayoutPanel.Controls.Add(this._Scale3RadioButton, 0, 4);
			this._ActionTableLayoutPanel.Controls.Add(this._Scale4RadioButton, 0, 5);
			this._ActionTableLayoutPanel.Controls.Add(this._Scale5RadioButton, 0, 6);
			this._ActionTableLayoutPanel.Controls.Add(this._AddFrameCheckBox, 0, 8);
			this._ActionTableLayoutPanel.Controls.Add(this._StoreImageAfterReadCheckBox, 0, 9);
			this._ActionTableLayoutPanel.Controls.Add(this._ReadAfterKeyPressCheckBox, 0, 11);
			this._ActionTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._ActionTableLayoutPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ActionTableLayoutPanel.Location = new System.Drawing.Point(431, 3);
			this._ActionTableLayoutPanel.Name = "_ActionTableLayoutPanel";
			this._ActionTableLayoutPanel.RowCount = 17;
			this._LayoutPanel.SetRowSpan(this._ActionTableLayoutPanel, 4);
			this._ActionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ActionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ActionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ActionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ActionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ActionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ActionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ActionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this._ActionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ActionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ActionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this._ActionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ActionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._ActionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ActionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ActionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this._ActionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._ActionTableLayoutPanel.Size = new System.Drawing.Size(194, 420);
			this._ActionTableLayoutPanel.TabIndex = 6;
			// 
			// _OpenImageFolderLink
			// 
			this._OpenImageFolderLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
			this._OpenImageFolderLink.AutoSize = true;
			this._OpenImageFolderLink.DisabledLinkColor = System.Drawing.SystemColors.ControlDark;
			this._OpenImageFolderLink.Dock = System.Windows.Forms.DockStyle.Top;
			this._OpenImageFolderLink.LinkColor = System.Drawing.Color.SteelBlue;
			this._OpenImageFolderLink.Location = new System.Drawing.Point(12, 331);
			this._OpenImageFolderLink.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
			this._OpenImageFolderLink.Name = "_OpenImageFolderLink";
			this._OpenImageFolderLink.Size = new System.Drawing.Size(179, 14);
			this._OpenImageFolderLink.TabIndex = 9;
			this._OpenImageFolderLink.TabStop = true;
			this._OpenImageFolderLink.Text = "Open image folder";
			this._OpenImageFolderLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
			this._OpenImageFolderLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(_OpenImageFolderLink_LinkClicked);
			// 
			// _StoreImageLink
			// 
			this._StoreImageLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
			this._StoreImageLink.AutoSize = true;
			this._StoreImageLink.DisabledLinkColor = System.Drawing.SystemColors.ControlDark;
			this._StoreImageLink.Dock = System.Windows.Forms.DockStyle.Top;
			this._StoreImageLink.LinkColor = System.Drawing.Color.SteelBlue;
			this._StoreImageLink.Location = new System.Drawing.Point(12, 311);
			this._StoreImageLink.Margin = new System.Windows.Forms.Padding(12, 6, 3, 3);
			this._StoreImageLink.Name = "_StoreImageLink";
			this._StoreImageLink.Size = new System.Drawing.Size(179, 14);
			this._StoreImageLink.TabIndex = 8;
			this._StoreImageLink.TabStop = true;
			this._StoreImageLink.Text = "Store image";
			this._StoreImageLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
			this._StoreImageLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(_StoreImageLink_LinkClicked);
			// 
			// _ReadScreenButton
			// 
			this._ReadScreenButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ReadScreenButton.Location = new System.Drawing.Point(3, 3);
			this._ReadScreenButton.Name = "_ReadScreenButton";
			this._ReadScreenButton.Size = new System.Drawing.Size(115, 32);
			this._ReadScreenButton.TabIndex = 1;
			this._ReadScreenButton.Text = "Read screen";
			this._ReadScreenButton.UseVisualStyleBackColor = true;
			this._ReadScreenButton.Click += new System.EventHandler(_ReadScreenButton_Click);
			// 
			// _OptionsTitleLabel
			// 
			this._OptionsTitleLabel.AutoSize = true;
			this._OptionsTitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this._OptionsTitleLabel.ForeColor = System.Drawing.Color.SteelBlue;
			this._OptionsTitleLabel.Location = new System.Drawing.Point(3, 53);
			this._OptionsTitleLabel.Margin = new System.Windows.Forms.Padding(3, 15, 3, 6);
			this._OptionsTitleLabel.Name = "_OptionsTitleLabel";
			this._OptionsTitleLabel.Size = new System.Drawing.Size(188, 14);
			this._OptionsTitleLabel.TabIndex = 2;
			this._OptionsTitleLabel.Text = "Image options";
			// 
			// _Scale1RadioButton
			// 
			this._Scale1RadioButton.AutoSize = true;
			this._Scale1RadioButton.Dock = System.Windows.Forms.DockStyle.Top;
			this._Scale1RadioButton.Location = new System.Drawing.Point(12, 76);
			this._Scale1RadioButton.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
			this._Scale1RadioButton.Name = "_Scale1RadioButton";
			this._Scale1RadioButton.Size = new System.Drawing.Size(179, 18);
			this._Scale1RadioButton.TabIndex = 3;
			this._Scale1RadioButton.TabStop = true;
			this._Scale1RadioButton.Text = "Scale factor x 1";
			this._Scale1RadioButton.UseVisualStyleBackColor = true;
			// 
			// _Scale2RadioButton
			// 
			this._Scale2RadioButton.AutoSize = true;
			this._Scale2RadioButton.Dock = System.Windows.Forms.DockStyle.Top;
			this._Scale2RadioButton.Location = new System.Drawing.Point(12, 100);
			this._Scale2RadioButton.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
			this._Scale2RadioButton.Name = "_Scale2RadioButton";
			this._Scale2RadioButton.Size = new System.Drawing.Size(179, 18);
			this._Scale2RadioButton.TabIndex = 4;
			this._Scale2RadioButton.TabStop = true;
			this._Scale2RadioButton.Text = "Scale factor x 2";
			this._Scale2RadioButton.UseVisualStyleBackColor = true;
			// 
			// _Scale3RadioButton
			// 
			this._Scale3RadioButton.AutoSize = true;
			this._Scale3RadioButton.Dock = System.Windows.Forms.DockStyle.Top;
			this._Scale3RadioButton.Location = new System.Drawing.Point(12, 124);
			this._Scale3RadioButton.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
			this._Scale3RadioButton.Name = "_Scale3RadioButton";
			this._Scale3RadioButton.Size = new System.Drawing.Size(179, 18);
			this._Scale3RadioButton.TabIndex = 4;
			this._Scale3RadioButton.TabStop = true;
			this._Scale3RadioButton.Text = "Scale factor x 3";
			this._Scale3RadioButton.UseVisualStyleBackColor = true;
			// 
			// _Scale4RadioButton
			// 
			this._Scale4RadioButton.AutoSize = true;
			this._Scale4RadioButton.Dock = System.Windows.Forms.DockStyle.Top;
			this._Scale4RadioButton.Location = new System.Drawing.Point(12, 148);
			this._Scale4RadioButton.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
			this._Scale4RadioButton.Name = "_Scale4RadioButton";
			this._Scale4RadioButton.Size = new System.Drawing.Size(179, 18);
			this._Scale4RadioButton.TabIndex = 4;
			this._Scale4RadioButton.TabStop = true;
			this._Scale4RadioButton.Text = "Scale factor x 4";
			this._Scale4RadioButton.UseVisualStyleBackColor = true;
			// 
			// _Scale5RadioButton
			// 
			this._Scale5RadioButton.AutoSize = true;
			this._Scale5RadioButton.Dock = System.Windows.Forms.DockStyle.Top;
			this._Scale5RadioButton.Location = new System.Drawing.Point(12, 172);
			this._Scale5RadioButton.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
			this._Scale5RadioButton.Name = "_Scale5RadioButton";
			this._Scale5RadioButton.Size = new System.Drawing.Size(179, 18);
			this._Scale5RadioButton.TabIndex = 4;
			this._Scale5RadioButton.TabStop = true;
			this._Scale5RadioButton.Text = "Scale factor x 5";
			this._Scale5RadioButton.UseVisualStyleBackColor = true;
			// 
			// _AddFrameCheckBox
			// 
			this._AddFrameCheckBox.AutoSize = true;
			this._AddFrameCheckBox.Dock = System.Windows.Forms.DockStyle.Top;
			this._AddFrameCheckBox.Location = new System.Drawing.Point(12, 206);
			this._AddFrameCheckBox.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
			this._AddFrameCheckBox.Name = "_AddFrameCheckBox";
			this._AddFrameCheckBox.Size = new System.Drawing.Size(179, 18);
			this._AddFrameCheckBox.TabIndex = 5;
			this._AddFrameCheckBox.Text = "Add frame to image";
			this._AddFrameCheckBox.UseVisualStyleBackColor = true;
			// 
			// _StoreImageAfterReadCheckBox
			// 
			this._StoreImageAfterReadCheckBox.AutoSize = true;
			this._StoreImageAfterReadCheckBox.Location = new System.Drawing.Point(12, 230);
			this._StoreImageAfterReadCheckBox.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
			this._StoreImageAfterReadCheckBox.Name = "_StoreImageAfterReadCheckBox";
			this._StoreImageAfterReadCheckBox.Size = new System.Drawing.Size(145, 18);
			this._StoreImageAfterReadCheckBox.TabIndex = 7;
			this._StoreImageAfterReadCheckBox.Text = "Store image after read";
			this._StoreImageAfterReadCheckBox.UseVisualStyleBackColor = true;
			// 
			// _ReadAfterKeyPressCheckBox
			// 
			this._ReadAfterKeyPressCheckBox.AutoSize = true;
			this._ReadAfterKeyPressCheckBox.Location = new System.Drawing.Point(12, 264);
			this._ReadAfterKeyPressCheckBox.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
			this._ReadAfterKeyPressCheckBox.Name = "_ReadAfterKeyPressCheckBox";
			this._ReadAfterKeyPressCheckBox.Size = new System.Drawing.Size(169, 18);
			this._ReadAfterKeyPressCheckBox.TabIndex = 10;
			this._ReadAfterKeyPressCheckBox.Text = "Read image after key press";
			this._ReadAfterKeyPressCheckBox.UseVisualStyleBackColor = true;
			// 
			// _ActionSeparator
			// 
			this._ActionSeparator.Dock = System.Windows.Forms.DockStyle.Fill;
			this._ActionSeparator.Location = new System.Drawing.Point(411, 3);
			this._ActionSeparator.Name = "_ActionSeparator";
			this._LayoutPanel.SetRowSpan(this._ActionSeparator, 4);
			this._ActionSeparator.Size = new System.Drawing.Size(14, 420);
			this._ActionSeparator.TabIndex = 7;
			// 
			// _KeyPrevNextButton
			// 
			this._KeyPrevNextButton.AutoSize = true;
			this._KeyPrevNextButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._KeyPrevNextButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this._KeyPrevNextButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._KeyPrevNextButton.Location = new System.Drawing.Point(380, 32);
			this._KeyPrevNextButton.MinimumSize = new System.Drawing.Size(0, 23);
			this._KeyPrevNextButton.Name = "_KeyPrevNextButton";
			this._KeyButtonLayoutPanel.SetRowSpan(this._KeyPrevNextButton, 2);
			this._KeyPrevNextButton.Size = new System.Drawing.Size(19, 52);
			this._KeyPrevNextButton.TabIndex = 11;
			this._KeyPrevNextButton.Text = "PN";
			this._KeyPrevNextButton.UseVisualStyleBackColor = true;
			this._KeyPrevNextButton.Click += new System.EventHandler(_KeyButton_Click);
			// 
			// _KeyMoreLessButton
			// 
			this._KeyMoreLessButton.AutoSize = true;
			this._KeyMoreLessButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._KeyMoreLessButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this._KeyMoreLessButton.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._KeyMoreLessButton.Location = new System.Drawing.Point(3, 32);
			this._KeyMoreLessButton.MinimumSize = new System.Drawing.Size(0, 23);
			this._KeyMoreLessButton.Name = "_KeyMoreLessButton";
			this._KeyButtonLayoutPanel.SetRowSpan(this._KeyMoreLessButton, 2);
			this._KeyMoreLessButton.Size = new System.Drawing.Size(18, 52);
			this._KeyMoreLessButton.TabIndex = 12;
			this._KeyMoreLessButton.Text = "+-";
			this._KeyMoreLessButton.UseVisualStyleBackColor = true;
			this._KeyMoreLessButton.Click += new System.EventHandler(_KeyButton_Click);
			// 
			// PageDeviceScreens
			// 
			this.Controls.Add(this._LayoutPanel);
			this.Name = "PageDeviceScreens";
			this.Controls.SetChildIndex(this._LayoutPanel, 0);
			this._LayoutPanel.ResumeLayout(false);
			this._LayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._PictureBox)).EndInit();
			this._KeyButtonLayoutPanel.ResumeLayout(false);
			this._KeyButtonLayoutPanel.PerformLayout();
			this._ActionTableLayoutPanel.ResumeLayout(false);
			this._ActionTableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		
		/// <summary>
		/// These are created in InitializeComponent. The key handler compares the sender against
		/// these button fields, so a renamed or added button needs a matching test there.
		/// </summary>
		private System.Windows.Forms.TableLayoutPanel _LayoutPanel;
		private System.Windows.Forms.PictureBox _PictureBox;
		private System.Windows.Forms.Button _ReadScreenButton;
		private System.Windows.Forms.Button _KeyLeftButton;
		private System.Windows.Forms.Button _KeyMiddleButton;
		private System.Windows.Forms.Button _KeyRightButton;
		private System.Windows.Forms.TableLayoutPanel _KeyButtonLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel _ActionTableLayoutPanel;
		private System.Windows.Forms.Label _OptionsTitleLabel;
		private System.Windows.Forms.RadioButton _Scale1RadioButton;
		private System.Windows.Forms.RadioButton _Scale2RadioButton;
		private System.Windows.Forms.RadioButton _Scale3RadioButton;
		private System.Windows.Forms.RadioButton _Scale4RadioButton;
		private System.Windows.Forms.RadioButton _Scale5RadioButton;
		private System.Windows.Forms.CheckBox _AddFrameCheckBox;
		private Norletec.Gui.SeparatorLine _ActionSeparator;
		private System.Windows.Forms.CheckBox _StoreImageAfterReadCheckBox;
		private System.Windows.Forms.LinkLabel _OpenImageFolderLink;
		private System.Windows.Forms.LinkLabel _StoreImageLink;
		private System.Windows.Forms.LinkLabel _CopyImageLink;
		private System.Windows.Forms.CheckBox _ReadAfterKeyPressCheckBox;
		private System.Windows.Forms.Button _KeyEscButton;
		private System.Windows.Forms.Button _KeyMoreButton;
		private System.Windows.Forms.Button _KeyLessButton;
		private System.Windows.Forms.Button _KeyPrevButton;
		private System.Windows.Forms.Button _KeyNextButton;
		private System.Windows.Forms.Button _KeyOkButton;
		private System.Windows.Forms.Button _KeyMoreLessButton;
		private System.Windows.Forms.Button _KeyPrevNextButton;
		#endregion
	}
}
