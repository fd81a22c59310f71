namespace Ppid.Pages
{
	partial class PageSettings
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._ValuesLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._CalibStdNextValueTextBox = new System.Windows.Forms.TextBox();
			this._CalibStdLastValueTextBox = new System.Windows.Forms.TextBox();
			this._SerialnumberDescLabel = new System.Windows.Forms.Label();
			this._SerialnumberTextBox = new System.Windows.Forms.TextBox();
			this._CalibStdNextDescrLabel = new System.Windows.Forms.Label();
			this._ResponseDescLabel = new System.Windows.Forms.Label();
			this._ResponseDisplayNameTextBox = new System.Windows.Forms.TextBox();
			this._ResponseCommonNameTextBox = new System.Windows.Forms.TextBox();
			this._PidSerialnumberLabel = new System.Windows.Forms.Label();
			this._PidSerialnumberTextBox = new System.Windows.Forms.TextBox();
			this._PidLampSerialnumberLabel = new System.Windows.Forms.Label();
			this._PidLampSerialnumberTextBox = new System.Windows.Forms.TextBox();
			this._CalibStdLastDescrLabel = new System.Windows.Forms.Label();
			this._CalibStdTypeLabel = new System.Windows.Forms.Label();
			this._VersionDescLabel = new System.Windows.Forms.Label();
			this._VersionValueTextBox = new System.Windows.Forms.TextBox();
			this._CalibUsrTypeLabel = new System.Windows.Forms.Label();
			this._CalibUsrLastDescrLabel = new System.Windows.Forms.Label();
			this._CalibUsrNextDescrLabel = new System.Windows.Forms.Label();
			this._CalibUsrNextValueTextBox = new System.Windows.Forms.TextBox();
			this._CalibUsrLastValueTextBox = new System.Windows.Forms.TextBox();
			this._AlarmLoDescLabel = new System.Windows.Forms.Label();
			this._AlarmLoValueTextBox = new System.Windows.Forms.TextBox();
			this._AlarmHiValueTextBox = new System.Windows.Forms.TextBox();
			this._AlarmHiDescLabel = new System.Windows.Forms.Label();
			this._AccuPercentDescLabel = new System.Windows.Forms.Label();
			this._AccuPercentTextBox = new System.Windows.Forms.TextBox();
			this._SeparatorLine1 = new Norletec.Gui.SeparatorLine();
			this._DataSaveReportButton = new System.Windows.Forms.Button();
			this._DataOpenReportFileLink = new System.Windows.Forms.LinkLabel();
			this._DataLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._DataOpenReportFolderLink = new System.Windows.Forms.LinkLabel();
			this._SeparatorLine3 = new Norletec.Gui.SeparatorLine();
			this._LayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._ValuesLayoutPanel.SuspendLayout();
			this._DataLayoutPanel.SuspendLayout();
			this._LayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _ValuesLayoutPanel
			// 
			this._ValuesLayoutPanel.AutoSize = true;
			this._ValuesLayoutPanel.ColumnCount = 8;
			this._ValuesLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._ValuesLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._ValuesLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this._ValuesLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._ValuesLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._ValuesLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._ValuesLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._ValuesLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._ValuesLayoutPanel.Controls.Add(this._CalibStdNextValueTextBox, 1, 5);
			this._ValuesLayoutPanel.Controls.Add(this._CalibStdLastValueTextBox, 1, 4);
			this._ValuesLayoutPanel.Controls.Add(this._SerialnumberDescLabel, 0, 0);
			this._ValuesLayoutPanel.Controls.Add(this._SerialnumberTextBox, 1, 0);
			this._ValuesLayoutPanel.Controls.Add(this._CalibStdNextDescrLabel, 0, 5);
			this._ValuesLayoutPanel.Controls.Add(this._ResponseDescLabel, 0, 7);
			this._ValuesLayoutPanel.Controls.Add(this._ResponseDisplayNameTextBox, 1, 7);
			this._ValuesLayoutPanel.Controls.Add(this._ResponseCommonNameTextBox, 1, 8);
			this._ValuesLayoutPanel.Controls.Add(this._PidSerialnumberLabel, 3, 0);
			this._ValuesLayoutPanel.Controls.Add(this._PidSerialnumberTextBox, 4, 0);
			this._ValuesLayoutPanel.Controls.Add(this._PidLampSerialnumberLabel, 3, 1);
			this._ValuesLayoutPanel.Controls.Add(this._PidLampSerialnumberTextBox, 4, 1);
			this._ValuesLayoutPanel.Controls.Add(this._CalibStdLastDescrLabel, 0, 4);
			this._ValuesLayoutPanel.Controls.Add(this._CalibStdTypeLabel, 0, 3);
			this._ValuesLayoutPanel.Controls.Add(this._VersionDescLabel, 0, 1);
			this._ValuesLayoutPanel.Controls.Add(this._VersionValueTextBox, 1, 1);
			this._ValuesLayoutPanel.Controls.Add(this._CalibUsrTypeLabel, 3, 3);
			this._ValuesLayoutPanel.Controls.Add(this._CalibUsrLastDescrLabel, 3, 4);
			this._ValuesLayoutPanel.Controls.Add(this._CalibUsrNextDescrLabel, 3, 5);
			this._ValuesLayoutPanel.Controls.Add(this._CalibUsrNextValueTextBox, 4, 5);
			this._ValuesLayoutPanel.Controls.Add(this._CalibUsrLastValueTextBox, 4, 4);
			this._ValuesLayoutPanel.Controls.Add(this._AlarmLoDescLabel, 0, 10);
			this._ValuesLayoutPanel.Controls.Add(this._AlarmLoValueTextBox, 1, 10);
			this._ValuesLayoutPanel.Controls.Add(this._AlarmHiValueTextBox, 1, 11);
			this._ValuesLayoutPanel.Controls.Add(this._AlarmHiDescLabel, 0, 11);
			this._ValuesLayoutPanel.Controls.Add(this._AccuPercentDescLabel, 3, 10);
			this._ValuesLayoutPanel.Controls.Add(this._AccuPercentTextBox, 4, 10);
			this._ValuesLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._ValuesLayoutPanel.Location = new System.Drawing.Point(3, 3);
			this._ValuesLayoutPanel.Name = "_ValuesLayoutPanel";
			this._ValuesLayoutPanel.RowCount = 15;
			this._ValuesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ValuesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ValuesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._ValuesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ValuesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ValuesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ValuesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._ValuesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ValuesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ValuesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._ValuesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ValuesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ValuesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._ValuesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._ValuesLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._ValuesLayoutPanel.Size = new System.Drawing.Size(618, 478);
			this._ValuesLayoutPanel.TabIndex = 1;
			// 
			// _CalibStdNextValueTextBox
			// 
			this._CalibStdNextValueTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
			this._CalibStdNextValueTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._CalibStdNextValueTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._CalibStdNextValueTextBox.Location = new System.Drawing.Point(109, 121);
			this._CalibStdNextValueTextBox.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._CalibStdNextValueTextBox.Name = "_CalibStdNextValueTextBox";
			this._CalibStdNextValueTextBox.ReadOnly = true;
			this._CalibStdNextValueTextBox.Size = new System.Drawing.Size(150, 15);
			this._CalibStdNextValueTextBox.TabIndex = 34;
			this._CalibStdNextValueTextBox.Text = "2013-01-01 12:34:56";
			// 
			// _CalibStdLastValueTextBox
			// 
			this._CalibStdLastValueTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
			this._CalibStdLastValueTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._CalibStdLastValueTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._CalibStdLastValueTextBox.Location = new System.Drawing.Point(109, 97);
			this._CalibStdLastValueTextBox.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._CalibStdLastValueTextBox.Name = "_CalibStdLastValueTextBox";
			this._CalibStdLastValueTextBox.ReadOnly = true;
			this._CalibStdLastValueTextBox.Size = new System.Drawing.Size(150, 15);
			this._CalibStdLastValueTextBox.TabIndex = 32;
			this._CalibStdLastValueTextBox.Text = "2013-01-01 12:34:56";
			// 
			// _SerialnumberDescLabel
			// 
			this._SerialnumberDescLabel.AutoSize = true;
			this._SerialnumberDescLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._SerialnumberDescLabel.Location = new System.Drawing.Point(3, 6);
			this._SerialnumberDescLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._SerialnumberDescLabel.Name = "_SerialnumberDescLabel";
			this._SerialnumberDescLabel.Size = new System.Drawing.Size(77, 14);
			this._SerialnumberDescLabel.TabIndex = 27;
			this._SerialnumberDescLabel.Text = "Serialnumber";
			// 
			// _SerialnumberTextBox
			// 
			this._SerialnumberTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
			this._SerialnumberTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._SerialnumberTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._SerialnumberTextBox.Location = new System.Drawing.Point(109, 6);
			this._SerialnumberTextBox.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._SerialnumberTextBox.Name = "_SerialnumberTextBox";
			this._SerialnumberTextBox.ReadOnly = true;
			this._SerialnumberTextBox.Size = new System.Drawing.Size(150, 15);
			this._SerialnumberTextBox.TabIndex = 28;
			this._SerialnumberTextBox.Text = "#5001336001";
			// 
			// _CalibStdNextDescrLabel
			// 
			this._CalibStdNextDescrLabel.AutoSize = true;
			this._CalibStdNextDescrLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._CalibStdNextDescrLabel.Location = new System.Drawing.Point(12, 121);
			this._CalibStdNextDescrLabel.Margin = new System.Windows.Forms.Padding(12, 6, 3, 3);
			this._CalibStdNextDescrLabel.Name = "_CalibStdNextDescrLabel";
			this._CalibStdNextDescrLabel.Size = new System.Drawing.Size(91, 14);
			this._CalibStdNextDescrLabel.TabIndex = 33;
			this._CalibStdNextDescrLabel.Text = "Next calibration";
			// 
			// _ResponseDescLabel
			// 
			this._ResponseDescLabel.AutoSize = true;
			this._ResponseDescLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._ResponseDescLabel.Location = new System.Drawing.Point(3, 165);
			this._ResponseDescLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._ResponseDescLabel.Name = "_ResponseDescLabel";
			this._ResponseDescLabel.Size = new System.Drawing.Size(59, 14);
			this._ResponseDescLabel.TabIndex = 33;
			this._ResponseDescLabel.Text = "Response";
			// 
			// _ResponseDisplayNameTextBox
			// 
			this._ResponseDisplayNameTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
			this._ResponseDisplayNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._ValuesLayoutPanel.SetColumnSpan(this._ResponseDisplayNameTextBox, 5);
			this._ResponseDisplayNameTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ResponseDisplayNameTextBox.Location = new System.Drawing.Point(109, 165);
			this._ResponseDisplayNameTextBox.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._ResponseDisplayNameTextBox.Name = "_ResponseDisplayNameTextBox";
			this._ResponseDisplayNameTextBox.ReadOnly = true;
			this._ResponseDisplayNameTextBox.Size = new System.Drawing.Size(150, 15);
			this._ResponseDisplayNameTextBox.TabIndex = 34;
			this._ResponseDisplayNameTextBox.Text = "Isobutene";
			// 
			// _ResponseCommonNameTextBox
			// 
			this._ResponseCommonNameTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
			this._ResponseCommonNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._ValuesLayoutPanel.SetColumnSpan(this._ResponseCommonNameTextBox, 5);
			this._ResponseCommonNameTextBox.Font = new System.Drawing.Font("Tahoma", 8F);
			this._ResponseCommonNameTextBox.Location = new System.Drawing.Point(109, 186);
			this._ResponseCommonNameTextBox.Name = "_ResponseCommonNameTextBox";
			this._ResponseCommonNameTextBox.ReadOnly = true;
			this._ResponseCommonNameTextBox.Size = new System.Drawing.Size(150, 13);
			this._ResponseCommonNameTextBox.TabIndex = 34;
			this._ResponseCommonNameTextBox.Text = "x 1.00 ( 2-Methylpropene )";
			// 
			// _PidSerialnumberLabel
			// 
			this._PidSerialnumberLabel.AutoSize = true;
			this._PidSerialnumberLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._PidSerialnumberLabel.Location = new System.Drawing.Point(295, 6);
			this._PidSerialnumberLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._PidSerialnumberLabel.Name = "_PidSerialnumberLabel";
			this._PidSerialnumberLabel.Size = new System.Drawing.Size(100, 14);
			this._PidSerialnumberLabel.TabIndex = 27;
			this._PidSerialnumberLabel.Text = "PID Serialnumber";
			// 
			// _PidSerialnumberTextBox
			// 
			this._PidSerialnumberTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
			this._PidSerialnumberTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._PidSerialnumberTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._PidSerialnumberTextBox.Location = new System.Drawing.Point(434, 6);
			this._PidSerialnumberTextBox.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._PidSerialnumberTextBox.Name = "_PidSerialnumberTextBox";
			this._PidSerialnumberTextBox.ReadOnly = true;
			this._PidSerialnumberTextBox.Size = new System.Drawing.Size(150, 15);
			this._PidSerialnumberTextBox.TabIndex = 28;
			this._PidSerialnumberTextBox.Text = "#5001336001";
			// 
			// _PidLampSerialnumberLabel
			// 
			this._PidLampSerialnumberLabel.AutoSize = true;
			this._PidLampSerialnumberLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._PidLampSerialnumberLabel.Location = new System.Drawing.Point(295, 30);
			this._PidLampSerialnumberLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._PidLampSerialnumberLabel.Name = "_PidLampSerialnumberLabel";
			this._PidLampSerialnumberLabel.Size = new System.Drawing.Size(133, 14);
			this._PidLampSerialnumberLabel.TabIndex = 27;
			this._PidLampSerialnumberLabel.Text = "PID Lamp Serialnumber";
			// 
			// _PidLampSerialnumberTextBox
			// 
			this._PidLampSerialnumberTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
			this._PidLampSerialnumberTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._PidLampSerialnumberTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._PidLampSerialnumberTextBox.Location = new System.Drawing.Point(434, 30);
			this._PidLampSerialnumberTextBox.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._PidLampSerialnumberTextBox.Name = "_PidLampSerialnumberTextBox";
			this._PidLampSerialnumberTextBox.ReadOnly = true;
			this._PidLampSerialnumberTextBox.Size = new System.Drawing.Size(150, 15);
			this._PidLampSerialnumberTextBox.TabIndex = 28;
			this._PidLampSerialnumberTextBox.Text = "#5001336001";
			// 
			// _CalibStdLastDescrLabel
			// 
			this._CalibStdLastDescrLabel.AutoSize = true;
			this._CalibStdLastDescrLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._CalibStdLastDescrLabel.Location = new System.Drawing.Point(12, 97);
			this._CalibStdLastDescrLabel.Margin = new System.Windows.Forms.Padding(12, 6, 3, 3);
			this._CalibStdLastDescrLabel.Name = "_CalibStdLastDescrLabel";
			this._CalibStdLastDescrLabel.Size = new System.Drawing.Size(87, 14);
			this._CalibStdLastDescrLabel.TabIndex = 27;
			this._CalibStdLastDescrLabel.Text = "Last calibration";
			// 
			// _CalibStdTypeLabel
			// 
			this._CalibStdTypeLabel.AutoSize = true;
			this._ValuesLayoutPanel.SetColumnSpan(this._CalibStdTypeLabel, 2);
			this._CalibStdTypeLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._CalibStdTypeLabel.Location = new System.Drawing.Point(3, 74);
			this._CalibStdTypeLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._CalibStdTypeLabel.Name = "_CalibStdTypeLabel";
			this._CalibStdTypeLabel.Size = new System.Drawing.Size(114, 14);
			this._CalibStdTypeLabel.TabIndex = 27;
			this._CalibStdTypeLabel.Text = "Standard calibration";
			// 
			// _VersionDescLabel
			// 
			this._VersionDescLabel.AutoSize = true;
			this._VersionDescLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._VersionDescLabel.Location = new System.Drawing.Point(3, 30);
			this._VersionDescLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._VersionDescLabel.Name = "_VersionDescLabel";
			this._VersionDescLabel.Size = new System.Drawing.Size(57, 14);
			this._VersionDescLabel.TabIndex = 27;
			this._VersionDescLabel.Text = "Software";
			// 
			// _VersionValueTextBox
			// 
			this._VersionValueTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
			this._VersionValueTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._VersionValueTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._VersionValueTextBox.Location = new System.Drawing.Point(109, 30);
			this._VersionValueTextBox.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._VersionValueTextBox.Name = "_VersionValueTextBox";
			this._VersionValueTextBox.ReadOnly = true;
			this._VersionValueTextBox.Size = new System.Drawing.Size(150, 15);
			this._VersionValueTextBox.TabIndex = 28;
			this._VersionValueTextBox.Text = "#5001336001";
			// 
			// _CalibUsrTypeLabel
			// 
			this._CalibUsrTypeLabel.AutoSize = true;
			this._ValuesLayoutPanel.SetColumnSpan(this._CalibUsrTypeLabel, 2);
			this._CalibUsrTypeLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._CalibUsrTypeLabel.Location = new System.Drawing.Point(295, 74);
			this._CalibUsrTypeLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._CalibUsrTypeLabel.Name = "_CalibUsrTypeLabel";
			this._CalibUsrTypeLabel.Size = new System.Drawing.Size(89, 14);
			this._CalibUsrTypeLabel.TabIndex = 27;
			this._CalibUsrTypeLabel.Text = "User calibration";
			// 
			// _CalibUsrLastDescrLabel
			// 
			this._CalibUsrLastDescrLabel.AutoSize = true;
			this._CalibUsrLastDescrLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._CalibUsrLastDescrLabel.Location = new System.Drawing.Point(304, 97);
			this._CalibUsrLastDescrLabel.Margin = new System.Windows.Forms.Padding(12, 6, 3, 3);
			this._CalibUsrLastDescrLabel.Name = "_CalibUsrLastDescrLabel";
			this._CalibUsrLastDescrLabel.Size = new System.Drawing.Size(87, 14);
			this._CalibUsrLastDescrLabel.TabIndex = 27;
			this._CalibUsrLastDescrLabel.Text = "Last calibration";
			// 
			// _CalibUsrNextDescrLabel
			// 
			this._CalibUsrNextDescrLabel.AutoSize = true;
			this._CalibUsrNextDescrLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._CalibUsrNextDescrLabel.Location = new System.Drawing.Point(304, 121);
			this._CalibUsrNextDescrLabel.Margin = new System.Windows.Forms.Padding(12, 6, 3, 3);
			this._CalibUsrNextDescrLabel.Name = "_CalibUsrNextDescrLabel";
			this._CalibUsrNextDescrLabel.Size = new System.Drawing.Size(91, 14);
			this._CalibUsrNextDescrLabel.TabIndex = 33;
			this._CalibUsrNextDescrLabel.Text = "Next calibration";
			// 
			// _CalibUsrNextValueTextBox
			// 
			this._CalibUsrNextValueTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
			this._CalibUsrNextValueTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._CalibUsrNextValueTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._CalibUsrNextValueTextBox.Location = new System.Drawing.Point(434, 121);
			this._CalibUsrNextValueTextBox.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._CalibUsrNextValueTextBox.Name = "_CalibUsrNextValueTextBox";
			this._CalibUsrNextValueTextBox.ReadOnly = true;
			this._CalibUsrNextValueTextBox.Size = new System.Drawing.Size(150, 15);
			this._CalibUsrNextValueTextBox.TabIndex = 34;
			this._CalibUsrNextValueTextBox.Text = "2013-01-01 12:34:56";
			// 
			// _CalibUsrLastValueTextBox
			// 
			this._CalibUsrLastValueTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
			this._CalibUsrLastValueTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._CalibUsrLastValueTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._CalibUsrLastValueTextBox.Location = new System.Drawing.Point(434, 97);
			this._CalibUsrLastValueTextBox.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._CalibUsrLastValueTextBox.Name = "_CalibUsrLastValueTextBox";
			this._CalibUsrLastValueTextBox.ReadOnly = true;
			this._CalibUsrLastValueTextBox.Size = new System.Drawing.Size(150, 15);
			this._CalibUsrLastValueTextBox.TabIndex = 32;
			this._CalibUsrLastValueTextBox.Text = "2013-01-01 12:34:56";
			// 
			// _AlarmLoDescLabel
			// 
			this._AlarmLoDescLabel.AutoSize = true;
			this._AlarmLoDescLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._AlarmLoDescLabel.Location = new System.Drawing.Point(3, 228);
			this._AlarmLoDescLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._AlarmLoDescLabel.Name = "_AlarmLoDescLabel";
			this._AlarmLoDescLabel.Size = new System.Drawing.Size(56, 14);
			this._AlarmLoDescLabel.TabIndex = 33;
			this._AlarmLoDescLabel.Text = "Alarm LO";
			// 
			// _AlarmLoValueTextBox
			// 
			this._AlarmLoValueTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
			this._AlarmLoValueTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._AlarmLoValueTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._AlarmLoValueTextBox.Location = new System.Drawing.Point(109, 228);
			this._AlarmLoValueTextBox.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._AlarmLoValueTextBox.Name = "_AlarmLoValueTextBox";
			this._AlarmLoValueTextBox.ReadOnly = true;
			this._AlarmLoValueTextBox.Size = new System.Drawing.Size(150, 15);
			this._AlarmLoValueTextBox.TabIndex = 34;
			this._AlarmLoValueTextBox.Text = "100 ppm";
			// 
			// _AlarmHiValueTextBox
			// 
			this._AlarmHiValueTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
			this._AlarmHiValueTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._AlarmHiValueTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._AlarmHiValueTextBox.Location = new System.Drawing.Point(109, 252);
			this._AlarmHiValueTextBox.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._AlarmHiValueTextBox.Name = "_AlarmHiValueTextBox";
			this._AlarmHiValueTextBox.ReadOnly = true;
			this._AlarmHiValueTextBox.Size = new System.Drawing.Size(150, 15);
			this._AlarmHiValueTextBox.TabIndex = 34;
			this._AlarmHiValueTextBox.Text = "500 ppm";
			// 
			// _AlarmHiDescLabel
			// 
			this._AlarmHiDescLabel.AutoSize = true;
			this._AlarmHiDescLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._AlarmHiDescLabel.Location = new System.Drawing.Point(3, 252);
			this._AlarmHiDescLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._AlarmHiDescLabel.Name = "_AlarmHiDescLabel";
			this._AlarmHiDescLabel.Size = new System.Drawing.Size(53, 14);
			this._AlarmHiDescLabel.TabIndex = 33;
			this._AlarmHiDescLabel.Text = "Alarm HI";
			// 
			// _AccuPercentDescLabel
			// 
			this._AccuPercentDescLabel.AutoSize = true;
			this._AccuPercentDescLabel.Font = new System.Drawing.Font("Tahoma", 9F);
			this._AccuPercentDescLabel.Location = new System.Drawing.Point(295, 228);
			this._AccuPercentDescLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._AccuPercentDescLabel.Name = "_AccuPercentDescLabel";
			this._AccuPercentDescLabel.Size = new System.Drawing.Size(82, 14);
			this._AccuPercentDescLabel.TabIndex = 33;
			this._AccuPercentDescLabel.Text = "Accu capacity";
			// 
			// _AccuPercentTextBox
			// 
			this._AccuPercentTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
			this._AccuPercentTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._AccuPercentTextBox.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._AccuPercentTextBox.Location = new System.Drawing.Point(434, 228);
			this._AccuPercentTextBox.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._AccuPercentTextBox.Name = "_AccuPercentTextBox";
			this._AccuPercentTextBox.ReadOnly = true;
			this._AccuPercentTextBox.Size = new System.Drawing.Size(150, 15);
			this._AccuPercentTextBox.TabIndex = 34;
			this._AccuPercentTextBox.Text = "75 %";
			// 
			// _SeparatorLine1
			// 
			this._SeparatorLine1.Dock = System.Windows.Forms.DockStyle.Fill;
			this._SeparatorLine1.Location = new System.Drawing.Point(627, 3);
			this._SeparatorLine1.Name = "_SeparatorLine1";
			this._SeparatorLine1.Size = new System.Drawing.Size(12, 478);
			this._SeparatorLine1.TabIndex = 31;
			this._SeparatorLine1.Text = "separatorLine1";
			// 
			// _DataSaveReportButton
			// 
			this._DataSaveReportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._DataSaveReportButton.Font = new System.Drawing.Font("Tahoma", 9F);
			this._DataSaveReportButton.Location = new System.Drawing.Point(3, 3);
			this._DataSaveReportButton.Name = "_DataSaveReportButton";
			this._DataSaveReportButton.Size = new System.Drawing.Size(140, 28);
			this._DataSaveReportButton.TabIndex = 29;
			this._DataSaveReportButton.Text = "Save report file as ...";
			this._DataSaveReportButton.UseVisualStyleBackColor = true;
			this._DataSaveReportButton.Click += new System.EventHandler(this._DataSaveReportButton_Click);
			// 
			// _DataOpenReportFileLink
			// 
			this._DataOpenReportFileLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
			this._DataOpenReportFileLink.AutoSize = true;
			this._DataOpenReportFileLink.Dock = System.Windows.Forms.DockStyle.Right;
			this._DataOpenReportFileLink.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._DataOpenReportFileLink.LinkColor = System.Drawing.Color.SteelBlue;
			this._DataOpenReportFileLink.Location = new System.Drawing.Point(49, 40);
			this._DataOpenReportFileLink.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._DataOpenReportFileLink.Name = "_DataOpenReportFileLink";
			this._DataOpenReportFileLink.Size = new System.Drawing.Size(94, 14);
			this._DataOpenReportFileLink.TabIndex = 30;
			this._DataOpenReportFileLink.TabStop = true;
			this._DataOpenReportFileLink.Text = "Open report file";
			this._DataOpenReportFileLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
			this._DataOpenReportFileLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._DataOpenReportFileLink_LinkClicked);
			// 
			// _DataLayoutPanel
			// 
			this._DataLayoutPanel.AutoSize = true;
			this._DataLayoutPanel.ColumnCount = 1;
			this._DataLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._DataLayoutPanel.Controls.Add(this._DataOpenReportFolderLink, 0, 4);
			this._DataLayoutPanel.Controls.Add(this._DataSaveReportButton, 0, 0);
			this._DataLayoutPanel.Controls.Add(this._DataOpenReportFileLink, 0, 1);
			this._DataLayoutPanel.Controls.Add(this._SeparatorLine3, 0, 3);
			this._DataLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._DataLayoutPanel.Location = new System.Drawing.Point(642, 0);
			this._DataLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this._DataLayoutPanel.Name = "_DataLayoutPanel";
			this._DataLayoutPanel.RowCount = 5;
			this._DataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._DataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._DataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._DataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._DataLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._DataLayoutPanel.Size = new System.Drawing.Size(146, 484);
			this._DataLayoutPanel.TabIndex = 35;
			// 
			// _DataOpenReportFolderLink
			// 
			this._DataOpenReportFolderLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
			this._DataOpenReportFolderLink.AutoSize = true;
			this._DataOpenReportFolderLink.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._DataOpenReportFolderLink.LinkColor = System.Drawing.Color.SteelBlue;
			this._DataOpenReportFolderLink.Location = new System.Drawing.Point(3, 467);
			this._DataOpenReportFolderLink.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this._DataOpenReportFolderLink.Name = "_DataOpenReportFolderLink";
			this._DataOpenReportFolderLink.Size = new System.Drawing.Size(110, 14);
			this._DataOpenReportFolderLink.TabIndex = 31;
			this._DataOpenReportFolderLink.TabStop = true;
			this._DataOpenReportFolderLink.Text = "Open report folder";
			this._DataOpenReportFolderLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
			this._DataOpenReportFolderLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._OpenOutputFolderLink_LinkClicked);
			// 
			// _SeparatorLine3
			// 
			this._SeparatorLine3.Dock = System.Windows.Forms.DockStyle.Fill;
			this._SeparatorLine3.Location = new System.Drawing.Point(3, 455);
			this._SeparatorLine3.Name = "_SeparatorLine3";
			this._SeparatorLine3.Size = new System.Drawing.Size(140, 3);
			this._SeparatorLine3.TabIndex = 32;
			this._SeparatorLine3.Text = "separatorLine1";
			// 
			// _LayoutPanel
			// 
			this._LayoutPanel.ColumnCount = 3;
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 85.88957F));
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._LayoutPanel.Controls.Add(this._DataLayoutPanel, 2, 0);
			this._LayoutPanel.Controls.Add(this._ValuesLayoutPanel, 0, 0);
			this._LayoutPanel.Controls.Add(this._SeparatorLine1, 1, 0);
			this._LayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._LayoutPanel.Location = new System.Drawing.Point(6, 60);
			this._LayoutPanel.Name = "_LayoutPanel";
			this._LayoutPanel.RowCount = 1;
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.Size = new System.Drawing.Size(788, 484);
			this._LayoutPanel.TabIndex = 2;
			// 
			// PageSettings
			// 
			this.Controls.Add(this._LayoutPanel);
			this.Name = "PageSettings";
			this.Controls.SetChildIndex(this._LayoutPanel, 0);
			this._ValuesLayoutPanel.ResumeLayout(false);
			this._ValuesLayoutPanel.PerformLayout();
			this._DataLayoutPanel.ResumeLayout(false);
			this._DataLayoutPanel.PerformLayout();
			this._LayoutPanel.ResumeLayout(false);
			this._LayoutPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel _ValuesLayoutPanel;
		private System.Windows.Forms.Label _SerialnumberDescLabel;
		private System.Windows.Forms.TextBox _SerialnumberTextBox;
		private System.Windows.Forms.Button _DataSaveReportButton;
		private System.Windows.Forms.LinkLabel _DataOpenReportFileLink;
		private Norletec.Gui.SeparatorLine _SeparatorLine1;
		private System.Windows.Forms.TextBox _CalibStdLastValueTextBox;
		private System.Windows.Forms.Label _CalibStdLastDescrLabel;
		private System.Windows.Forms.TextBox _CalibStdNextValueTextBox;
		private System.Windows.Forms.Label _CalibStdNextDescrLabel;
		private System.Windows.Forms.Label _ResponseDescLabel;
		private System.Windows.Forms.TextBox _ResponseDisplayNameTextBox;
		private System.Windows.Forms.TextBox _ResponseCommonNameTextBox;
		private System.Windows.Forms.Label _AlarmLoDescLabel;
		private System.Windows.Forms.Label _AlarmHiDescLabel;
		private System.Windows.Forms.TextBox _AlarmLoValueTextBox;
		private System.Windows.Forms.TextBox _AlarmHiValueTextBox;
		private System.Windows.Forms.Label _PidSerialnumberLabel;
		private System.Windows.Forms.TextBox _PidSerialnumberTextBox;
		private System.Windows.Forms.Label _PidLampSerialnumberLabel;
		private System.Windows.Forms.TextBox _PidLampSerialnumberTextBox;
		private System.Windows.Forms.Label _CalibStdTypeLabel;
		private System.Windows.Forms.Label _CalibUsrTypeLabel;
		private System.Windows.Forms.Label _CalibUsrLastDescrLabel;
		private System.Windows.Forms.Label _CalibUsrNextDescrLabel;
		private System.Windows.Forms.TextBox _CalibUsrLastValueTextBox;
		private System.Windows.Forms.TextBox _CalibUsrNextValueTextBox;
		private System.Windows.Forms.Label _VersionDescLabel;
		private System.Windows.Forms.TextBox _VersionValueTextBox;
		private System.Windows.Forms.Label _AccuPercentDescLabel;
		private System.Windows.Forms.TextBox _AccuPercentTextBox;
		private System.Windows.Forms.TableLayoutPanel _DataLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel _LayoutPanel;
		private System.Windows.Forms.LinkLabel _DataOpenReportFolderLink;
		private Norletec.Gui.SeparatorLine _SeparatorLine3;
	}
}
