namespace Ppid.Pages
{
  partial class PageDevConfig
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

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this._LayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this._ConfigTabControl = new System.Windows.Forms.TabControl();
      this._InstrumentStatusTabPage = new System.Windows.Forms.TabPage();
      this._InstrumentStatusTextBox = new System.Windows.Forms.TextBox();
      this._ConfigSettingsTabPage = new System.Windows.Forms.TabPage();
      this._ConfigSettingsTextBox = new System.Windows.Forms.TextBox();
      this._ConfigFactoryTabPage = new System.Windows.Forms.TabPage();
      this._ConfigFactoryTextBox = new System.Windows.Forms.TextBox();
      this._ConfigPidFactoryTabPage = new System.Windows.Forms.TabPage();
      this._ConfigPidFactoryTextBox = new System.Windows.Forms.TextBox();
      this._ConfigResponseUserTabPage = new System.Windows.Forms.TabPage();
      this._ConfigResponseUserTextBox = new System.Windows.Forms.TextBox();
      this._ConfigReadButton = new System.Windows.Forms.Button();
      this._ConfigWriteButton = new System.Windows.Forms.Button();
      this._ConfigResetButton = new System.Windows.Forms.Button();
      this._ConfigSaveAsButton = new System.Windows.Forms.Button();
      this._LayoutPanel.SuspendLayout();
      this._ConfigTabControl.SuspendLayout();
      this._InstrumentStatusTabPage.SuspendLayout();
      this._ConfigSettingsTabPage.SuspendLayout();
      this._ConfigFactoryTabPage.SuspendLayout();
      this._ConfigPidFactoryTabPage.SuspendLayout();
      this._ConfigResponseUserTabPage.SuspendLayout();
      this.SuspendLayout();
      // 
      // _LayoutPanel
      // 
      this._LayoutPanel.ColumnCount = 5;
      this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this._LayoutPanel.Controls.Add(this._ConfigTabControl, 0, 2);
      this._LayoutPanel.Controls.Add(this._ConfigReadButton, 1, 0);
      this._LayoutPanel.Controls.Add(this._ConfigWriteButton, 2, 0);
      this._LayoutPanel.Controls.Add(this._ConfigResetButton, 3, 0);
      this._LayoutPanel.Controls.Add(this._ConfigSaveAsButton, 4, 0);
      this._LayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this._LayoutPanel.Location = new System.Drawing.Point(6, 60);
      this._LayoutPanel.Name = "_LayoutPanel";
      this._LayoutPanel.RowCount = 3;
      this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this._LayoutPanel.Size = new System.Drawing.Size(788, 484);
      this._LayoutPanel.TabIndex = 0;
      this._LayoutPanel.SetColumnSpan(this._ConfigTabControl, 6);
      // 
      // _ConfigTabControl
      // 
      this._ConfigTabControl.Controls.Add(this._InstrumentStatusTabPage);
      this._ConfigTabControl.Controls.Add(this._ConfigSettingsTabPage);
      this._ConfigTabControl.Controls.Add(this._ConfigFactoryTabPage);
      this._ConfigTabControl.Controls.Add(this._ConfigPidFactoryTabPage);
      this._ConfigTabControl.Controls.Add(this._ConfigResponseUserTabPage);
      this._ConfigTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this._ConfigTabControl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ConfigTabControl.Location = new System.Drawing.Point(3, 37);
      this._ConfigTabControl.Name = "_ConfigTabControl";
      this._ConfigTabControl.SelectedIndex = 0;
      this._ConfigTabControl.Size = new System.Drawing.Size(782, 444);
      this._ConfigTabControl.TabIndex = 11;
      // 
      // _InstrumentStatusTabPage
      // 
      this._InstrumentStatusTabPage.Controls.Add(this._InstrumentStatusTextBox);
      this._InstrumentStatusTabPage.Location = new System.Drawing.Point(4, 23);
      this._InstrumentStatusTabPage.Name = "_InstrumentStatusTabPage";
      this._InstrumentStatusTabPage.Padding = new System.Windows.Forms.Padding(3);
      this._InstrumentStatusTabPage.Size = new System.Drawing.Size(774, 417);
      this._InstrumentStatusTabPage.TabIndex = 4;
      this._InstrumentStatusTabPage.Text = "Instrument status";
      this._InstrumentStatusTabPage.UseVisualStyleBackColor = true;
      // 
      // _InstrumentStatusTextBox
      // 
      this._InstrumentStatusTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this._InstrumentStatusTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this._InstrumentStatusTextBox.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._InstrumentStatusTextBox.Location = new System.Drawing.Point(3, 3);
      this._InstrumentStatusTextBox.Multiline = true;
      this._InstrumentStatusTextBox.Name = "_InstrumentStatusTextBox";
      this._InstrumentStatusTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this._InstrumentStatusTextBox.Size = new System.Drawing.Size(768, 411);
      this._InstrumentStatusTextBox.TabIndex = 4;
      // 
      // _ConfigSettingsTabPage
      // 
      this._ConfigSettingsTabPage.Controls.Add(this._ConfigSettingsTextBox);
      this._ConfigSettingsTabPage.Location = new System.Drawing.Point(4, 23);
      this._ConfigSettingsTabPage.Name = "_ConfigSettingsTabPage";
      this._ConfigSettingsTabPage.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
      this._ConfigSettingsTabPage.Size = new System.Drawing.Size(774, 417);
      this._ConfigSettingsTabPage.TabIndex = 0;
      this._ConfigSettingsTabPage.Text = "Instrument Settings";
      this._ConfigSettingsTabPage.UseVisualStyleBackColor = true;
      // 
      // _ConfigSettingsTextBox
      // 
      this._ConfigSettingsTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this._ConfigSettingsTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this._ConfigSettingsTextBox.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ConfigSettingsTextBox.Location = new System.Drawing.Point(3, 9);
      this._ConfigSettingsTextBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this._ConfigSettingsTextBox.Multiline = true;
      this._ConfigSettingsTextBox.Name = "_ConfigSettingsTextBox";
      this._ConfigSettingsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this._ConfigSettingsTextBox.Size = new System.Drawing.Size(768, 405);
      this._ConfigSettingsTextBox.TabIndex = 1;
      // 
      // _ConfigFactoryTabPage
      // 
      this._ConfigFactoryTabPage.Controls.Add(this._ConfigFactoryTextBox);
      this._ConfigFactoryTabPage.Location = new System.Drawing.Point(4, 23);
      this._ConfigFactoryTabPage.Name = "_ConfigFactoryTabPage";
      this._ConfigFactoryTabPage.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
      this._ConfigFactoryTabPage.Size = new System.Drawing.Size(774, 417);
      this._ConfigFactoryTabPage.TabIndex = 1;
      this._ConfigFactoryTabPage.Text = "Factory config";
      this._ConfigFactoryTabPage.UseVisualStyleBackColor = true;
      // 
      // _ConfigFactoryTextBox
      // 
      this._ConfigFactoryTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this._ConfigFactoryTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this._ConfigFactoryTextBox.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ConfigFactoryTextBox.Location = new System.Drawing.Point(3, 9);
      this._ConfigFactoryTextBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this._ConfigFactoryTextBox.Multiline = true;
      this._ConfigFactoryTextBox.Name = "_ConfigFactoryTextBox";
      this._ConfigFactoryTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this._ConfigFactoryTextBox.Size = new System.Drawing.Size(768, 405);
      this._ConfigFactoryTextBox.TabIndex = 2;
      // 
      // _ConfigPidFactoryTabPage
      // 
      this._ConfigPidFactoryTabPage.Controls.Add(this._ConfigPidFactoryTextBox);
      this._ConfigPidFactoryTabPage.Location = new System.Drawing.Point(4, 23);
      this._ConfigPidFactoryTabPage.Name = "_ConfigPidFactoryTabPage";
      this._ConfigPidFactoryTabPage.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
      this._ConfigPidFactoryTabPage.Size = new System.Drawing.Size(774, 417);
      this._ConfigPidFactoryTabPage.TabIndex = 2;
      this._ConfigPidFactoryTabPage.Text = "Pid factory config";
      this._ConfigPidFactoryTabPage.UseVisualStyleBackColor = true;
      // 
      // _ConfigPidFactoryTextBox
      // 
      this._ConfigPidFactoryTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this._ConfigPidFactoryTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this._ConfigPidFactoryTextBox.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ConfigPidFactoryTextBox.Location = new System.Drawing.Point(3, 9);
      this._ConfigPidFactoryTextBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this._ConfigPidFactoryTextBox.Multiline = true;
      this._ConfigPidFactoryTextBox.Name = "_ConfigPidFactoryTextBox";
      this._ConfigPidFactoryTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this._ConfigPidFactoryTextBox.Size = new System.Drawing.Size(768, 405);
      this._ConfigPidFactoryTextBox.TabIndex = 2;
      // 
      // _ConfigResponseUserTabPage
      // 
      this._ConfigResponseUserTabPage.Controls.Add(this._ConfigResponseUserTextBox);
      this._ConfigResponseUserTabPage.Location = new System.Drawing.Point(4, 23);
      this._ConfigResponseUserTabPage.Name = "_ConfigResponseUserTabPage";
      this._ConfigResponseUserTabPage.Padding = new System.Windows.Forms.Padding(3);
      this._ConfigResponseUserTabPage.Size = new System.Drawing.Size(774, 417);
      this._ConfigResponseUserTabPage.TabIndex = 3;
      this._ConfigResponseUserTabPage.Text = "User Response list";
      this._ConfigResponseUserTabPage.UseVisualStyleBackColor = true;
      // 
      // _ConfigResponseUserTextBox
      // 
      this._ConfigResponseUserTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this._ConfigResponseUserTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this._ConfigResponseUserTextBox.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._ConfigResponseUserTextBox.Location = new System.Drawing.Point(3, 3);
      this._ConfigResponseUserTextBox.Multiline = true;
      this._ConfigResponseUserTextBox.Name = "_ConfigResponseUserTextBox";
      this._ConfigResponseUserTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this._ConfigResponseUserTextBox.Size = new System.Drawing.Size(768, 411);
      this._ConfigResponseUserTextBox.TabIndex = 3;
      // 
      // _ConfigReadButton
      // 
      this._ConfigReadButton.Font = new System.Drawing.Font("Tahoma", 9F);
      this._ConfigReadButton.Location = new System.Drawing.Point(207, 3);
      this._ConfigReadButton.Name = "_ConfigReadButton";
      this._ConfigReadButton.Size = new System.Drawing.Size(140, 28);
      this._ConfigReadButton.TabIndex = 12;
      this._ConfigReadButton.Text = "Read all";
      this._ConfigReadButton.UseVisualStyleBackColor = true;
      this._ConfigReadButton.Click += new System.EventHandler(this._ConfigReadButton_Click);
      // 
      // _ConfigWriteButton
      // 
      this._ConfigWriteButton.Font = new System.Drawing.Font("Tahoma", 9F);
      this._ConfigWriteButton.Location = new System.Drawing.Point(353, 3);
      this._ConfigWriteButton.Name = "_ConfigWriteButton";
      this._ConfigWriteButton.Size = new System.Drawing.Size(140, 28);
      this._ConfigWriteButton.TabIndex = 12;
      this._ConfigWriteButton.Text = "Write this config";
      this._ConfigWriteButton.UseVisualStyleBackColor = true;
      this._ConfigWriteButton.Click += new System.EventHandler(this._ConfigWriteButton_Click);
      // 
      // _ConfigResetButton
      // 
      this._ConfigResetButton.Font = new System.Drawing.Font("Tahoma", 9F);
      this._ConfigResetButton.Location = new System.Drawing.Point(499, 3);
      this._ConfigResetButton.Name = "_ConfigResetButton";
      this._ConfigResetButton.Size = new System.Drawing.Size(140, 28);
      this._ConfigResetButton.TabIndex = 13;
      this._ConfigResetButton.Text = "Reset this config";
      this._ConfigResetButton.UseVisualStyleBackColor = true;
      this._ConfigResetButton.Click += new System.EventHandler(this._ConfigResetButton_Click);
      // 
      // _ConfigSaveAsButton
      // 
      this._ConfigSaveAsButton.Font = new System.Drawing.Font("Tahoma", 9F);
      this._ConfigSaveAsButton.Location = new System.Drawing.Point(645, 3);
      this._ConfigSaveAsButton.Name = "_ConfigSaveAsButton";
      this._ConfigSaveAsButton.Size = new System.Drawing.Size(140, 28);
      this._ConfigSaveAsButton.TabIndex = 13;
      this._ConfigSaveAsButton.Text = "Save all as ...";
      this._ConfigSaveAsButton.UseVisualStyleBackColor = true;
      this._ConfigSaveAsButton.Click += new System.EventHandler(this._ConfigSaveAsButton_Click);
      // 
      // PageDevConfig
      // 
      this.Controls.Add(this._LayoutPanel);
      this.Name = "PageDevConfig";
      this.Controls.SetChildIndex(this._LayoutPanel, 0);
      this._LayoutPanel.ResumeLayout(false);
      this._ConfigTabControl.ResumeLayout(false);
      this._InstrumentStatusTabPage.ResumeLayout(false);
      this._InstrumentStatusTabPage.PerformLayout();
      this._ConfigSettingsTabPage.ResumeLayout(false);
      this._ConfigSettingsTabPage.PerformLayout();
      this._ConfigFactoryTabPage.ResumeLayout(false);
      this._ConfigFactoryTabPage.PerformLayout();
      this._ConfigPidFactoryTabPage.ResumeLayout(false);
      this._ConfigPidFactoryTabPage.PerformLayout();
      this._ConfigResponseUserTabPage.ResumeLayout(false);
      this._ConfigResponseUserTabPage.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel _LayoutPanel;
    private System.Windows.Forms.Button _ConfigReadButton;
    private System.Windows.Forms.Button _ConfigWriteButton;
    private System.Windows.Forms.Button _ConfigResetButton;
    private System.Windows.Forms.TabControl _ConfigTabControl;
    private System.Windows.Forms.TabPage _InstrumentStatusTabPage;
    private System.Windows.Forms.TextBox _InstrumentStatusTextBox;
    private System.Windows.Forms.TabPage _ConfigSettingsTabPage;
    private System.Windows.Forms.TextBox _ConfigSettingsTextBox;
    private System.Windows.Forms.TabPage _ConfigFactoryTabPage;
    private System.Windows.Forms.TextBox _ConfigFactoryTextBox;
    private System.Windows.Forms.TabPage _ConfigPidFactoryTabPage;
    private System.Windows.Forms.TextBox _ConfigPidFactoryTextBox;
    private System.Windows.Forms.TabPage _ConfigResponseUserTabPage;
    private System.Windows.Forms.TextBox _ConfigResponseUserTextBox;
    private System.Windows.Forms.Button _ConfigSaveAsButton;
  }
}
