namespace Norletec.Instruments.Gui {
	partial class PageDeviceTraceListener {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this._LayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._ReceivedClearLink = new System.Windows.Forms.LinkLabel();
			this._ReceivedDescrLabel = new System.Windows.Forms.Label();
			this._ReceivedPanel = new System.Windows.Forms.Panel();
			this._ReceivedTextBox = new System.Windows.Forms.TextBox();
			this._TraceDescrLabel = new System.Windows.Forms.Label();
			this._OptionErrorsOnlyCheckBox = new System.Windows.Forms.CheckBox();
			this._StartStopButton = new System.Windows.Forms.Button();
			this._Timer = new System.Windows.Forms.Timer(this.components);
			this._LayoutPanel.SuspendLayout();
			this._ReceivedPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _LayoutPanel
			// 
			this._LayoutPanel.ColumnCount = 4;
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._LayoutPanel.Controls.Add(this._ReceivedClearLink, 3, 2);
			this._LayoutPanel.Controls.Add(this._ReceivedDescrLabel, 0, 2);
			this._LayoutPanel.Controls.Add(this._ReceivedPanel, 0, 3);
			this._LayoutPanel.Controls.Add(this._TraceDescrLabel, 0, 0);
			this._LayoutPanel.Controls.Add(this._OptionErrorsOnlyCheckBox, 1, 0);
			this._LayoutPanel.Controls.Add(this._StartStopButton, 3, 0);
			this._LayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._LayoutPanel.Location = new System.Drawing.Point(6, 68);
			this._LayoutPanel.Name = "_LayoutPanel";
			this._LayoutPanel.RowCount = 7;
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 72F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 82F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._LayoutPanel.Size = new System.Drawing.Size(628, 426);
			this._LayoutPanel.TabIndex = 1;
			// 
			// _ReceivedClearLink
			// 
			this._ReceivedClearLink.ActiveLinkColor = System.Drawing.Color.SteelBlue;
			this._ReceivedClearLink.AutoSize = true;
			this._ReceivedClearLink.DisabledLinkColor = System.Drawing.SystemColors.ControlDark;
			this._ReceivedClearLink.Dock = System.Windows.Forms.DockStyle.Top;
			this._ReceivedClearLink.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._ReceivedClearLink.LinkColor = System.Drawing.Color.SteelBlue;
			this._ReceivedClearLink.Location = new System.Drawing.Point(525, 59);
			this._ReceivedClearLink.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
			this._ReceivedClearLink.Name = "_ReceivedClearLink";
			this._ReceivedClearLink.Size = new System.Drawing.Size(100, 14);
			this._ReceivedClearLink.TabIndex = 21;
			this._ReceivedClearLink.TabStop = true;
			this._ReceivedClearLink.Text = "Clear content";
			this._ReceivedClearLink.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this._ReceivedClearLink.VisitedLinkColor = System.Drawing.Color.SteelBlue;
			this._ReceivedClearLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._ReceivedClearLink_LinkClicked);
			// 
			// _ReceivedDescrLabel
			// 
			this._ReceivedDescrLabel.AutoSize = true;
			this._LayoutPanel.SetColumnSpan(this._ReceivedDescrLabel, 2);
			this._ReceivedDescrLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this._ReceivedDescrLabel.Location = new System.Drawing.Point(3, 59);
			this._ReceivedDescrLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
			this._ReceivedDescrLabel.Name = "_ReceivedDescrLabel";
			this._ReceivedDescrLabel.Size = new System.Drawing.Size(176, 14);
			this._ReceivedDescrLabel.TabIndex = 20;
			this._ReceivedDescrLabel.Text = "Instrument output";
			// 
			// _ReceivedPanel
			// 
			this._ReceivedPanel.BackColor = System.Drawing.Color.White;
			this._ReceivedPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._LayoutPanel.SetColumnSpan(this._ReceivedPanel, 6);
			this._ReceivedPanel.Controls.Add(this._ReceivedTextBox);
			this._ReceivedPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._ReceivedPanel.ForeColor = System.Drawing.Color.SteelBlue;
			this._ReceivedPanel.Location = new System.Drawing.Point(0, 79);
			this._ReceivedPanel.Margin = new System.Windows.Forms.Padding(0);
			this._ReceivedPanel.Name = "_ReceivedPanel";
			this._ReceivedPanel.Padding = new System.Windows.Forms.Padding(6);
			this._LayoutPanel.SetRowSpan(this._ReceivedPanel, 4);
			this._ReceivedPanel.Size = new System.Drawing.Size(628, 347);
			this._ReceivedPanel.TabIndex = 19;
			// 
			// _ReceivedTextBox
			// 
			this._ReceivedTextBox.BackColor = System.Drawing.SystemColors.Window;
			this._ReceivedTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._ReceivedTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this._ReceivedTextBox.Font = new System.Drawing.Font("Lucida Console", 9F);
			this._ReceivedTextBox.Location = new System.Drawing.Point(6, 6);
			this._ReceivedTextBox.Multiline = true;
			this._ReceivedTextBox.Name = "_ReceivedTextBox";
			this._ReceivedTextBox.ReadOnly = true;
			this._ReceivedTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this._ReceivedTextBox.Size = new System.Drawing.Size(614, 333);
			this._ReceivedTextBox.TabIndex = 12;
			// 
			// _TraceDescrLabel
			// 
			this._TraceDescrLabel.AutoSize = true;
			this._TraceDescrLabel.Location = new System.Drawing.Point(3, 3);
			this._TraceDescrLabel.Margin = new System.Windows.Forms.Padding(3);
			this._TraceDescrLabel.Name = "_TraceDescrLabel";
			this._TraceDescrLabel.Size = new System.Drawing.Size(49, 14);
			this._TraceDescrLabel.TabIndex = 10;
			this._TraceDescrLabel.Text = "Options";
			// 
			// _OptionErrorsOnlyCheckBox
			// 
			this._OptionErrorsOnlyCheckBox.AutoSize = true;
			this._OptionErrorsOnlyCheckBox.Location = new System.Drawing.Point(61, 3);
			this._OptionErrorsOnlyCheckBox.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this._OptionErrorsOnlyCheckBox.Name = "_OptionErrorsOnlyCheckBox";
			this._OptionErrorsOnlyCheckBox.Size = new System.Drawing.Size(118, 18);
			this._OptionErrorsOnlyCheckBox.TabIndex = 22;
			this._OptionErrorsOnlyCheckBox.Text = "Show errors only";
			this._OptionErrorsOnlyCheckBox.UseVisualStyleBackColor = true;
			// 
			// _StartStopButton
			// 
			this._StartStopButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._StartStopButton.Location = new System.Drawing.Point(525, 3);
			this._StartStopButton.Name = "_StartStopButton";
			this._StartStopButton.Size = new System.Drawing.Size(100, 40);
			this._StartStopButton.TabIndex = 23;
			this._StartStopButton.Text = "Start";
			this._StartStopButton.UseVisualStyleBackColor = true;
			this._StartStopButton.Click += new System.EventHandler(this._StartStopButton_Click);
			// 
			// _Timer
			// 
			this._Timer.Interval = 1000;
			this._Timer.Tick += new System.EventHandler(this._Timer_Tick);
			// 
			// PageDeviceTraceListener
			// 
			this.Controls.Add(this._LayoutPanel);
			this.Font = new System.Drawing.Font("Tahoma", 9F);
			this.Name = "PageDeviceTraceListener";
			this.Controls.SetChildIndex(this._LayoutPanel, 0);
			this._LayoutPanel.ResumeLayout(false);
			this._LayoutPanel.PerformLayout();
			this._ReceivedPanel.ResumeLayout(false);
			this._ReceivedPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel _LayoutPanel;
		private System.Windows.Forms.Label _TraceDescrLabel;
		private System.Windows.Forms.Panel _ReceivedPanel;
		private System.Windows.Forms.TextBox _ReceivedTextBox;
		private System.Windows.Forms.Label _ReceivedDescrLabel;
		private System.Windows.Forms.LinkLabel _ReceivedClearLink;
		private System.Windows.Forms.CheckBox _OptionErrorsOnlyCheckBox;
		private System.Windows.Forms.Button _StartStopButton;
		private System.Windows.Forms.Timer _Timer;
	}
}
