namespace Norletec.Instruments.Gui
{
    partial class PageDeviceFiles
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._LayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._FileLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._FileContentTextBox = new System.Windows.Forms.TextBox();
            this._FileNameDescrLabel = new System.Windows.Forms.Label();
            this._FileNameValueLabel = new System.Windows.Forms.Label();
            this._FileContentTitleLabel = new System.Windows.Forms.Label();
            this._FileAccessDescrLabel = new System.Windows.Forms.Label();
            this._FileAccessValueLabel = new System.Windows.Forms.Label();
            this._FileTypeDescrLabel = new System.Windows.Forms.Label();
            this._FileTypeValueLabel = new System.Windows.Forms.Label();
            this._FileOriginDescrLabel = new System.Windows.Forms.Label();
            this._FileOriginValueLabel = new System.Windows.Forms.Label();
            this._FileSeparator = new Norletec.Gui.SeparatorLine();
            this._FileDefaultLink = new System.Windows.Forms.LinkLabel();
            this._FileEraseLink = new System.Windows.Forms.LinkLabel();
            this._FileContentCopyLink = new System.Windows.Forms.LinkLabel();
            this._FileUsedSizeDescrLabel = new System.Windows.Forms.Label();
            this._FileUsedSizeValueLabel = new System.Windows.Forms.Label();
            this._FileMaxSizeValueLabel = new System.Windows.Forms.Label();
            this._FileMaxSizeDescrLabel = new System.Windows.Forms.Label();
            this._FileReloadLink = new System.Windows.Forms.LinkLabel();
            this._FileSaveButton = new System.Windows.Forms.Button();
            this._FileContentModifiedLabel = new System.Windows.Forms.Label();
            this._FileContentSizeLabel = new System.Windows.Forms.Label();
            this._Separator = new Norletec.Gui.SeparatorLine();
            this._FilesLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._FilesTitleLabel = new System.Windows.Forms.Label();
            this._FilesListBox = new System.Windows.Forms.ListBox();
            this._FilesExportLink = new System.Windows.Forms.LinkLabel();
            this._FilesDefaultLink = new System.Windows.Forms.LinkLabel();
            this._FilesReadLink = new System.Windows.Forms.LinkLabel();
            this._LayoutPanel.SuspendLayout();
            this._FileLayoutPanel.SuspendLayout();
            this._FilesLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _LayoutPanel
            // 
            this._LayoutPanel.ColumnCount = 3;
            this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this._LayoutPanel.Controls.Add(this._FileLayoutPanel, 0, 0);
            this._LayoutPanel.Controls.Add(this._Separator, 1, 0);
            this._LayoutPanel.Controls.Add(this._FilesLayoutPanel, 2, 0);
            this._LayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._LayoutPanel.Location = new System.Drawing.Point(6, 68);
            this._LayoutPanel.Name = "_LayoutPanel";
            this._LayoutPanel.RowCount = 1;
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._LayoutPanel.Size = new System.Drawing.Size(628, 426);
            this._LayoutPanel.TabIndex = 2;
            // 
            // _FileLayoutPanel
            // 
            this._FileLayoutPanel.AutoSize = true;
            this._FileLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._FileLayoutPanel.ColumnCount = 6;
            this._FileLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this._FileLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this._FileLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this._FileLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this._FileLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._FileLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._FileLayoutPanel.Controls.Add(this._FileContentTextBox, 0, 6);
            this._FileLayoutPanel.Controls.Add(this._FileNameDescrLabel, 0, 0);
            this._FileLayoutPanel.Controls.Add(this._FileNameValueLabel, 1, 0);
            this._FileLayoutPanel.Controls.Add(this._FileContentTitleLabel, 0, 5);
            this._FileLayoutPanel.Controls.Add(this._FileAccessDescrLabel, 0, 1);
            this._FileLayoutPanel.Controls.Add(this._FileAccessValueLabel, 1, 1);
            this._FileLayoutPanel.Controls.Add(this._FileTypeDescrLabel, 0, 2);
            this._FileLayoutPanel.Controls.Add(this._FileTypeValueLabel, 1, 2);
            this._FileLayoutPanel.Controls.Add(this._FileOriginDescrLabel, 0, 3);
            this._FileLayoutPanel.Controls.Add(this._FileOriginValueLabel, 1, 3);
            this._FileLayoutPanel.Controls.Add(this._FileSeparator, 0, 4);
            this._FileLayoutPanel.Controls.Add(this._FileDefaultLink, 0, 7);
            this._FileLayoutPanel.Controls.Add(this._FileEraseLink, 1, 7);
            this._FileLayoutPanel.Controls.Add(this._FileContentCopyLink, 5, 5);
            this._FileLayoutPanel.Controls.Add(this._FileUsedSizeDescrLabel, 2, 2);
            this._FileLayoutPanel.Controls.Add(this._FileUsedSizeValueLabel, 3, 2);
            this._FileLayoutPanel.Controls.Add(this._FileMaxSizeValueLabel, 3, 1);
            this._FileLayoutPanel.Controls.Add(this._FileMaxSizeDescrLabel, 2, 1);
            this._FileLayoutPanel.Controls.Add(this._FileReloadLink, 2, 5);
            this._FileLayoutPanel.Controls.Add(this._FileSaveButton, 5, 0);
            this._FileLayoutPanel.Controls.Add(this._FileContentModifiedLabel, 4, 3);
            this._FileLayoutPanel.Controls.Add(this._FileContentSizeLabel, 1, 5);
            this._FileLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._FileLayoutPanel.Location = new System.Drawing.Point(0, 3);
            this._FileLayoutPanel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this._FileLayoutPanel.Name = "_FileLayoutPanel";
            this._FileLayoutPanel.RowCount = 8;
            this._FileLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._FileLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._FileLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._FileLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._FileLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this._FileLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._FileLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._FileLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._FileLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._FileLayoutPanel.Size = new System.Drawing.Size(456, 423);
            this._FileLayoutPanel.TabIndex = 1;
            // 
            // _FileContentTextBox
            // 
            this._FileLayoutPanel.SetColumnSpan(this._FileContentTextBox, 6);
            this._FileContentTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._FileContentTextBox.Font = new System.Drawing.Font("Lucida Console", 9F);
            this._FileContentTextBox.Location = new System.Drawing.Point(3, 112);
            this._FileContentTextBox.Multiline = true;
            this._FileContentTextBox.Name = "_FileContentTextBox";
            this._FileContentTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this._FileContentTextBox.Size = new System.Drawing.Size(450, 288);
            this._FileContentTextBox.TabIndex = 2;
            this._FileContentTextBox.WordWrap = false;
            this._FileContentTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this._FileContentTextBox_KeyDown);
            // 
            // _FileNameDescrLabel
            // 
            this._FileNameDescrLabel.AutoSize = true;
            this._FileNameDescrLabel.Location = new System.Drawing.Point(3, 3);
            this._FileNameDescrLabel.Margin = new System.Windows.Forms.Padding(3);
            this._FileNameDescrLabel.Name = "_FileNameDescrLabel";
            this._FileNameDescrLabel.Size = new System.Drawing.Size(49, 13);
            this._FileNameDescrLabel.TabIndex = 0;
            this._FileNameDescrLabel.Text = "Filename";
            // 
            // _FileNameValueLabel
            // 
            this._FileNameValueLabel.AutoSize = true;
            this._FileLayoutPanel.SetColumnSpan(this._FileNameValueLabel, 3);
            this._FileNameValueLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this._FileNameValueLabel.ForeColor = System.Drawing.Color.Blue;
            this._FileNameValueLabel.Location = new System.Drawing.Point(83, 3);
            this._FileNameValueLabel.Margin = new System.Windows.Forms.Padding(3);
            this._FileNameValueLabel.Name = "_FileNameValueLabel";
            this._FileNameValueLabel.Size = new System.Drawing.Size(78, 14);
            this._FileNameValueLabel.TabIndex = 0;
            this._FileNameValueLabel.Text = "<filename>";
            // 
            // _FileContentTitleLabel
            // 
            this._FileContentTitleLabel.AutoSize = true;
            this._FileContentTitleLabel.Location = new System.Drawing.Point(3, 92);
            this._FileContentTitleLabel.Margin = new System.Windows.Forms.Padding(3);
            this._FileContentTitleLabel.Name = "_FileContentTitleLabel";
            this._FileContentTitleLabel.Size = new System.Drawing.Size(63, 13);
            this._FileContentTitleLabel.TabIndex = 3;
            this._FileContentTitleLabel.Text = "File content";
            // 
            // _FileAccessDescrLabel
            // 
            this._FileAccessDescrLabel.AutoSize = true;
            this._FileAccessDescrLabel.Location = new System.Drawing.Point(3, 23);
            this._FileAccessDescrLabel.Margin = new System.Windows.Forms.Padding(3);
            this._FileAccessDescrLabel.Name = "_FileAccessDescrLabel";
            this._FileAccessDescrLabel.Size = new System.Drawing.Size(69, 13);
            this._FileAccessDescrLabel.TabIndex = 0;
            this._FileAccessDescrLabel.Text = "Access mode";
            // 
            // _FileAccessValueLabel
            // 
            this._FileAccessValueLabel.AutoSize = true;
            this._FileAccessValueLabel.Location = new System.Drawing.Point(83, 23);
            this._FileAccessValueLabel.Margin = new System.Windows.Forms.Padding(3);
            this._FileAccessValueLabel.Name = "_FileAccessValueLabel";
            this._FileAccessValueLabel.Size = new System.Drawing.Size(55, 13);
            this._FileAccessValueLabel.TabIndex = 0;
            this._FileAccessValueLabel.Text = "<access>";
            // 
            // _FileTypeDescrLabel
            // 
            this._FileTypeDescrLabel.AutoSize = true;
            this._FileTypeDescrLabel.Location = new System.Drawing.Point(3, 42);
            this._FileTypeDescrLabel.Margin = new System.Windows.Forms.Padding(3);
            this._FileTypeDescrLabel.Name = "_FileTypeDescrLabel";
            this._FileTypeDescrLabel.Size = new System.Drawing.Size(48, 13);
            this._FileTypeDescrLabel.TabIndex = 0;
            this._FileTypeDescrLabel.Text = "File type";
            // 
            // _FileTypeValueLabel
            // 
            this._FileTypeValueLabel.AutoSize = true;
            this._FileTypeValueLabel.Location = new System.Drawing.Point(83, 42);
            this._FileTypeValueLabel.Margin = new System.Windows.Forms.Padding(3);
            this._FileTypeValueLabel.Name = "_FileTypeValueLabel";
            this._FileTypeValueLabel.Size = new System.Drawing.Size(45, 13);
            this._FileTypeValueLabel.TabIndex = 0;
            this._FileTypeValueLabel.Text = "<type>";
            // 
            // _FileOriginDescrLabel
            // 
            this._FileOriginDescrLabel.AutoSize = true;
            this._FileOriginDescrLabel.Location = new System.Drawing.Point(3, 61);
            this._FileOriginDescrLabel.Margin = new System.Windows.Forms.Padding(3);
            this._FileOriginDescrLabel.Name = "_FileOriginDescrLabel";
            this._FileOriginDescrLabel.Size = new System.Drawing.Size(69, 13);
            this._FileOriginDescrLabel.TabIndex = 0;
            this._FileOriginDescrLabel.Text = "Readed from";
            // 
            // _FileOriginValueLabel
            // 
            this._FileOriginValueLabel.AutoSize = true;
            this._FileLayoutPanel.SetColumnSpan(this._FileOriginValueLabel, 3);
            this._FileOriginValueLabel.Location = new System.Drawing.Point(83, 61);
            this._FileOriginValueLabel.Margin = new System.Windows.Forms.Padding(3);
            this._FileOriginValueLabel.Name = "_FileOriginValueLabel";
            this._FileOriginValueLabel.Size = new System.Drawing.Size(49, 13);
            this._FileOriginValueLabel.TabIndex = 0;
            this._FileOriginValueLabel.Text = "<origin>";
            // 
            // _FileSeparator
            // 
            this._FileLayoutPanel.SetColumnSpan(this._FileSeparator, 6);
            this._FileSeparator.Dock = System.Windows.Forms.DockStyle.Fill;
            this._FileSeparator.Location = new System.Drawing.Point(12, 80);
            this._FileSeparator.Margin = new System.Windows.Forms.Padding(12, 3, 12, 3);
            this._FileSeparator.Name = "_FileSeparator";
            this._FileSeparator.Size = new System.Drawing.Size(432, 6);
            this._FileSeparator.TabIndex = 6;
            this._FileSeparator.Text = "separatorLine1";
            // 
            // _FileDefaultLink
            // 
            this._FileDefaultLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
            this._FileDefaultLink.AutoSize = true;
            this._FileDefaultLink.DisabledLinkColor = System.Drawing.SystemColors.ControlDark;
            this._FileDefaultLink.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._FileDefaultLink.LinkColor = System.Drawing.Color.SteelBlue;
            this._FileDefaultLink.Location = new System.Drawing.Point(3, 406);
            this._FileDefaultLink.Margin = new System.Windows.Forms.Padding(3);
            this._FileDefaultLink.Name = "_FileDefaultLink";
            this._FileDefaultLink.Size = new System.Drawing.Size(66, 14);
            this._FileDefaultLink.TabIndex = 4;
            this._FileDefaultLink.TabStop = true;
            this._FileDefaultLink.Text = "File default";
            this._FileDefaultLink.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this._FileDefaultLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
            this._FileDefaultLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._FileDefaultLink_LinkClicked);
            // 
            // _FileEraseLink
            // 
            this._FileEraseLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
            this._FileEraseLink.AutoSize = true;
            this._FileEraseLink.DisabledLinkColor = System.Drawing.SystemColors.ControlDark;
            this._FileEraseLink.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._FileEraseLink.LinkColor = System.Drawing.Color.SteelBlue;
            this._FileEraseLink.Location = new System.Drawing.Point(83, 406);
            this._FileEraseLink.Margin = new System.Windows.Forms.Padding(3);
            this._FileEraseLink.Name = "_FileEraseLink";
            this._FileEraseLink.Size = new System.Drawing.Size(55, 14);
            this._FileEraseLink.TabIndex = 4;
            this._FileEraseLink.TabStop = true;
            this._FileEraseLink.Text = "Erase file";
            this._FileEraseLink.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this._FileEraseLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
            this._FileEraseLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._FileEraseLink_LinkClicked);
            // 
            // _FileContentCopyLink
            // 
            this._FileContentCopyLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
            this._FileContentCopyLink.AutoSize = true;
            this._FileContentCopyLink.DisabledLinkColor = System.Drawing.SystemColors.ControlDark;
            this._FileContentCopyLink.Dock = System.Windows.Forms.DockStyle.Top;
            this._FileContentCopyLink.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._FileContentCopyLink.LinkColor = System.Drawing.Color.SteelBlue;
            this._FileContentCopyLink.Location = new System.Drawing.Point(371, 92);
            this._FileContentCopyLink.Margin = new System.Windows.Forms.Padding(3);
            this._FileContentCopyLink.Name = "_FileContentCopyLink";
            this._FileContentCopyLink.Size = new System.Drawing.Size(82, 14);
            this._FileContentCopyLink.TabIndex = 4;
            this._FileContentCopyLink.TabStop = true;
            this._FileContentCopyLink.Text = "Copy content";
            this._FileContentCopyLink.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this._FileContentCopyLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
            this._FileContentCopyLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._FileContentCopyLink_LinkClicked);
            // 
            // _FileUsedSizeDescrLabel
            // 
            this._FileUsedSizeDescrLabel.AutoSize = true;
            this._FileUsedSizeDescrLabel.Location = new System.Drawing.Point(203, 42);
            this._FileUsedSizeDescrLabel.Margin = new System.Windows.Forms.Padding(3);
            this._FileUsedSizeDescrLabel.Name = "_FileUsedSizeDescrLabel";
            this._FileUsedSizeDescrLabel.Size = new System.Drawing.Size(53, 13);
            this._FileUsedSizeDescrLabel.TabIndex = 0;
            this._FileUsedSizeDescrLabel.Text = "Used Size";
            // 
            // _FileUsedSizeValueLabel
            // 
            this._FileUsedSizeValueLabel.AutoSize = true;
            this._FileUsedSizeValueLabel.Location = new System.Drawing.Point(267, 42);
            this._FileUsedSizeValueLabel.Margin = new System.Windows.Forms.Padding(3);
            this._FileUsedSizeValueLabel.Name = "_FileUsedSizeValueLabel";
            this._FileUsedSizeValueLabel.Size = new System.Drawing.Size(38, 13);
            this._FileUsedSizeValueLabel.TabIndex = 0;
            this._FileUsedSizeValueLabel.Text = "0 byte";
            // 
            // _FileMaxSizeValueLabel
            // 
            this._FileMaxSizeValueLabel.AutoSize = true;
            this._FileMaxSizeValueLabel.Location = new System.Drawing.Point(267, 23);
            this._FileMaxSizeValueLabel.Margin = new System.Windows.Forms.Padding(3);
            this._FileMaxSizeValueLabel.Name = "_FileMaxSizeValueLabel";
            this._FileMaxSizeValueLabel.Size = new System.Drawing.Size(62, 13);
            this._FileMaxSizeValueLabel.TabIndex = 0;
            this._FileMaxSizeValueLabel.Text = "16384 byte";
            // 
            // _FileMaxSizeDescrLabel
            // 
            this._FileMaxSizeDescrLabel.AutoSize = true;
            this._FileMaxSizeDescrLabel.Location = new System.Drawing.Point(203, 23);
            this._FileMaxSizeDescrLabel.Margin = new System.Windows.Forms.Padding(3);
            this._FileMaxSizeDescrLabel.Name = "_FileMaxSizeDescrLabel";
            this._FileMaxSizeDescrLabel.Size = new System.Drawing.Size(53, 13);
            this._FileMaxSizeDescrLabel.TabIndex = 0;
            this._FileMaxSizeDescrLabel.Text = "Max. Size";
            // 
            // _FileReloadLink
            // 
            this._FileReloadLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
            this._FileReloadLink.AutoSize = true;
            this._FileLayoutPanel.SetColumnSpan(this._FileReloadLink, 2);
            this._FileReloadLink.DisabledLinkColor = System.Drawing.SystemColors.ControlDark;
            this._FileReloadLink.Dock = System.Windows.Forms.DockStyle.Top;
            this._FileReloadLink.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._FileReloadLink.LinkColor = System.Drawing.Color.SteelBlue;
            this._FileReloadLink.Location = new System.Drawing.Point(203, 92);
            this._FileReloadLink.Margin = new System.Windows.Forms.Padding(3);
            this._FileReloadLink.Name = "_FileReloadLink";
            this._FileReloadLink.Size = new System.Drawing.Size(138, 14);
            this._FileReloadLink.TabIndex = 4;
            this._FileReloadLink.TabStop = true;
            this._FileReloadLink.Text = "Reload content";
            this._FileReloadLink.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this._FileReloadLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
            this._FileReloadLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._FileReloadLink_LinkClicked);
            // 
            // _FileSaveButton
            // 
            this._FileSaveButton.Dock = System.Windows.Forms.DockStyle.Top;
            this._FileSaveButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._FileSaveButton.Location = new System.Drawing.Point(371, 0);
            this._FileSaveButton.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this._FileSaveButton.Name = "_FileSaveButton";
            this._FileLayoutPanel.SetRowSpan(this._FileSaveButton, 3);
            this._FileSaveButton.Size = new System.Drawing.Size(82, 38);
            this._FileSaveButton.TabIndex = 0;
            this._FileSaveButton.Text = "Save changes";
            this._FileSaveButton.UseVisualStyleBackColor = true;
            this._FileSaveButton.Click += new System.EventHandler(this._FileSaveButton_Click);
            // 
            // _FileContentModifiedLabel
            // 
            this._FileContentModifiedLabel.AutoSize = true;
            this._FileLayoutPanel.SetColumnSpan(this._FileContentModifiedLabel, 2);
            this._FileContentModifiedLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this._FileContentModifiedLabel.ForeColor = System.Drawing.Color.Red;
            this._FileContentModifiedLabel.Location = new System.Drawing.Point(347, 61);
            this._FileContentModifiedLabel.Margin = new System.Windows.Forms.Padding(3);
            this._FileContentModifiedLabel.Name = "_FileContentModifiedLabel";
            this._FileContentModifiedLabel.Size = new System.Drawing.Size(106, 13);
            this._FileContentModifiedLabel.TabIndex = 5;
            this._FileContentModifiedLabel.Text = "(modified)";
            this._FileContentModifiedLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _FileContentSizeLabel
            // 
            this._FileContentSizeLabel.AutoSize = true;
            this._FileContentSizeLabel.Location = new System.Drawing.Point(83, 92);
            this._FileContentSizeLabel.Margin = new System.Windows.Forms.Padding(3);
            this._FileContentSizeLabel.Name = "_FileContentSizeLabel";
            this._FileContentSizeLabel.Size = new System.Drawing.Size(62, 13);
            this._FileContentSizeLabel.TabIndex = 3;
            this._FileContentSizeLabel.Text = "16384 byte";
            // 
            // _Separator
            // 
            this._Separator.Dock = System.Windows.Forms.DockStyle.Fill;
            this._Separator.Location = new System.Drawing.Point(459, 3);
            this._Separator.Name = "_Separator";
            this._Separator.Size = new System.Drawing.Size(6, 420);
            this._Separator.TabIndex = 0;
            this._Separator.Text = "separatorLine1";
            // 
            // _FilesLayoutPanel
            // 
            this._FilesLayoutPanel.ColumnCount = 2;
            this._FilesLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._FilesLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._FilesLayoutPanel.Controls.Add(this._FilesTitleLabel, 0, 0);
            this._FilesLayoutPanel.Controls.Add(this._FilesListBox, 0, 1);
            this._FilesLayoutPanel.Controls.Add(this._FilesExportLink, 1, 2);
            this._FilesLayoutPanel.Controls.Add(this._FilesDefaultLink, 0, 2);
            this._FilesLayoutPanel.Controls.Add(this._FilesReadLink, 1, 0);
            this._FilesLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._FilesLayoutPanel.Location = new System.Drawing.Point(468, 3);
            this._FilesLayoutPanel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this._FilesLayoutPanel.Name = "_FilesLayoutPanel";
            this._FilesLayoutPanel.RowCount = 3;
            this._FilesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._FilesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._FilesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._FilesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._FilesLayoutPanel.Size = new System.Drawing.Size(160, 423);
            this._FilesLayoutPanel.TabIndex = 2;
            // 
            // _FilesTitleLabel
            // 
            this._FilesTitleLabel.AutoSize = true;
            this._FilesTitleLabel.Location = new System.Drawing.Point(3, 3);
            this._FilesTitleLabel.Margin = new System.Windows.Forms.Padding(3);
            this._FilesTitleLabel.Name = "_FilesTitleLabel";
            this._FilesTitleLabel.Size = new System.Drawing.Size(82, 13);
            this._FilesTitleLabel.TabIndex = 1;
            this._FilesTitleLabel.Text = "Instrument files";
            // 
            // _FilesListBox
            // 
            this._FilesLayoutPanel.SetColumnSpan(this._FilesListBox, 2);
            this._FilesListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._FilesListBox.Font = new System.Drawing.Font("Tahoma", 9F);
            this._FilesListBox.FormattingEnabled = true;
            this._FilesListBox.IntegralHeight = false;
            this._FilesListBox.ItemHeight = 14;
            this._FilesListBox.Location = new System.Drawing.Point(3, 23);
            this._FilesListBox.Name = "_FilesListBox";
            this._FilesListBox.Size = new System.Drawing.Size(154, 377);
            this._FilesListBox.TabIndex = 3;
            this._FilesListBox.DoubleClick += new System.EventHandler(this._FilesListBox_DoubleClick);
            // 
            // _FilesExportLink
            // 
            this._FilesExportLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
            this._FilesExportLink.AutoSize = true;
            this._FilesExportLink.DisabledLinkColor = System.Drawing.SystemColors.ControlDark;
            this._FilesExportLink.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._FilesExportLink.LinkColor = System.Drawing.Color.SteelBlue;
            this._FilesExportLink.Location = new System.Drawing.Point(100, 406);
            this._FilesExportLink.Margin = new System.Windows.Forms.Padding(3);
            this._FilesExportLink.Name = "_FilesExportLink";
            this._FilesExportLink.Size = new System.Drawing.Size(57, 14);
            this._FilesExportLink.TabIndex = 5;
            this._FilesExportLink.TabStop = true;
            this._FilesExportLink.Text = "Export all";
            this._FilesExportLink.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this._FilesExportLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
            this._FilesExportLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._FilesExportLink_LinkClicked);
            // 
            // _FilesDefaultLink
            // 
            this._FilesDefaultLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
            this._FilesDefaultLink.AutoSize = true;
            this._FilesDefaultLink.DisabledLinkColor = System.Drawing.SystemColors.ControlDark;
            this._FilesDefaultLink.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._FilesDefaultLink.LinkColor = System.Drawing.Color.SteelBlue;
            this._FilesDefaultLink.Location = new System.Drawing.Point(3, 406);
            this._FilesDefaultLink.Margin = new System.Windows.Forms.Padding(3);
            this._FilesDefaultLink.Name = "_FilesDefaultLink";
            this._FilesDefaultLink.Size = new System.Drawing.Size(79, 14);
            this._FilesDefaultLink.TabIndex = 5;
            this._FilesDefaultLink.TabStop = true;
            this._FilesDefaultLink.Text = "Default for all";
            this._FilesDefaultLink.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this._FilesDefaultLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
            this._FilesDefaultLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._FilesDefaultLink_LinkClicked);
            // 
            // _FilesReadLink
            // 
            this._FilesReadLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
            this._FilesReadLink.AutoSize = true;
            this._FilesReadLink.DisabledLinkColor = System.Drawing.SystemColors.ControlDark;
            this._FilesReadLink.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._FilesReadLink.LinkColor = System.Drawing.Color.SteelBlue;
            this._FilesReadLink.Location = new System.Drawing.Point(100, 3);
            this._FilesReadLink.Margin = new System.Windows.Forms.Padding(3);
            this._FilesReadLink.Name = "_FilesReadLink";
            this._FilesReadLink.Size = new System.Drawing.Size(52, 14);
            this._FilesReadLink.TabIndex = 5;
            this._FilesReadLink.TabStop = true;
            this._FilesReadLink.Text = "Read list";
            this._FilesReadLink.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this._FilesReadLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
            this._FilesReadLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._FilesReadLink_LinkClicked);
            // 
            // PageDeviceFiles
            // 
            this.Controls.Add(this._LayoutPanel);
            this.Name = "PageDeviceFiles";
            this.Controls.SetChildIndex(this._LayoutPanel, 0);
            this._LayoutPanel.ResumeLayout(false);
            this._LayoutPanel.PerformLayout();
            this._FileLayoutPanel.ResumeLayout(false);
            this._FileLayoutPanel.PerformLayout();
            this._FilesLayoutPanel.ResumeLayout(false);
            this._FilesLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel _LayoutPanel;
        private Norletec.Gui.SeparatorLine _Separator;
        private System.Windows.Forms.TableLayoutPanel _FileLayoutPanel;
        private System.Windows.Forms.TextBox _FileContentTextBox;
        private System.Windows.Forms.LinkLabel _FileContentCopyLink;
        private System.Windows.Forms.Label _FileNameDescrLabel;
        private System.Windows.Forms.Label _FileNameValueLabel;
        private System.Windows.Forms.Label _FileContentModifiedLabel;
        private System.Windows.Forms.Label _FileContentTitleLabel;
        private System.Windows.Forms.Label _FileMaxSizeDescrLabel;
        private System.Windows.Forms.Label _FileUsedSizeDescrLabel;
        private System.Windows.Forms.Label _FileMaxSizeValueLabel;
        private System.Windows.Forms.Label _FileUsedSizeValueLabel;
        private System.Windows.Forms.Label _FileAccessDescrLabel;
        private System.Windows.Forms.Label _FileAccessValueLabel;
        private System.Windows.Forms.Label _FileTypeDescrLabel;
        private System.Windows.Forms.Label _FileTypeValueLabel;
        private System.Windows.Forms.LinkLabel _FileDefaultLink;
        private System.Windows.Forms.Button _FileSaveButton;
        private System.Windows.Forms.LinkLabel _FileEraseLink;
        private System.Windows.Forms.Label _FileOriginDescrLabel;
        private System.Windows.Forms.Label _FileOriginValueLabel;
        private Norletec.Gui.SeparatorLine _FileSeparator;
        private System.Windows.Forms.TableLayoutPanel _FilesLayoutPanel;
        private System.Windows.Forms.Label _FilesTitleLabel;
        private System.Windows.Forms.LinkLabel _FilesExportLink;
        private System.Windows.Forms.ListBox _FilesListBox;
        private System.Windows.Forms.LinkLabel _FilesDefaultLink;
        private System.Windows.Forms.LinkLabel _FilesReadLink;
        private System.Windows.Forms.LinkLabel _FileReloadLink;
        private System.Windows.Forms.Label _FileContentSizeLabel;
    }
}
