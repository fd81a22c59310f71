namespace Norletec.Gui {
	partial class WorkerDialog {

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			this._AbortButton = new System.Windows.Forms.Button();
			this._Worker = new System.ComponentModel.BackgroundWorker();
			this._MessageLabel = new System.Windows.Forms.Label();
			this._ProgressBar = new System.Windows.Forms.ProgressBar();
			this._StatusLabel = new System.Windows.Forms.Label();
			this._LayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._PictureBox = new System.Windows.Forms.PictureBox();
			this._Separator = new SeparatorLine();
			this._LayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._PictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// _AbortButton
			// 
			this._AbortButton.Font = new System.Drawing.Font("Tahoma", 9F);
			this._AbortButton.Location = new System.Drawing.Point(305, 141);
			this._AbortButton.Name = "_AbortButton";
			this._AbortButton.Size = new System.Drawing.Size(80, 28);
			this._AbortButton.TabIndex = 1;
			this._AbortButton.Text = "Abort";
			this._AbortButton.UseVisualStyleBackColor = true;
			this._AbortButton.Click += new System.EventHandler(this._AbortButton_Click);
			// 
			// _Worker
			// 
			this._Worker.WorkerReportsProgress = true;
			this._Worker.WorkerSupportsCancellation = true;
			this._Worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this._Worker_DoWork);
			this._Worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._Worker_RunWorkerCompleted);
			this._Worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this._Worker_ProgressChanged);
			// 
			// _MessageLabel
			// 
			this._MessageLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._MessageLabel.AutoSize = true;
			this._LayoutPanel.SetColumnSpan(this._MessageLabel, 2);
			this._MessageLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._MessageLabel.Location = new System.Drawing.Point(63, 14);
			this._MessageLabel.Name = "_MessageLabel";
			this._MessageLabel.Padding = new System.Windows.Forms.Padding(10, 3, 3, 12);
			this._MessageLabel.Size = new System.Drawing.Size(322, 54);
			this._MessageLabel.TabIndex = 3;
			this._MessageLabel.Text = "<message>";
			// 
			// _ProgressBar
			// 
			this._ProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._LayoutPanel.SetColumnSpan(this._ProgressBar, 3);
			this._ProgressBar.Location = new System.Drawing.Point(9, 103);
			this._ProgressBar.MarqueeAnimationSpeed = 30;
			this._ProgressBar.Name = "_ProgressBar";
			this._ProgressBar.Size = new System.Drawing.Size(376, 16);
			this._ProgressBar.TabIndex = 4;
			// 
			// _StatusLabel
			// 
			this._StatusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._LayoutPanel.SetColumnSpan(this._StatusLabel, 3);
			this._StatusLabel.Location = new System.Drawing.Point(9, 84);
			this._StatusLabel.Name = "_StatusLabel";
			this._StatusLabel.Size = new System.Drawing.Size(376, 16);
			this._StatusLabel.TabIndex = 5;
			this._StatusLabel.Text = "<status>";
			// 
			// _LayoutPanel
			// 
			this._LayoutPanel.AutoSize = true;
			this._LayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._LayoutPanel.ColumnCount = 3;
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._LayoutPanel.Controls.Add(this._MessageLabel, 1, 1);
			this._LayoutPanel.Controls.Add(this._PictureBox, 0, 1);
			this._LayoutPanel.Controls.Add(this._StatusLabel, 0, 3);
			this._LayoutPanel.Controls.Add(this._Separator, 0, 5);
			this._LayoutPanel.Controls.Add(this._ProgressBar, 0, 4);
			this._LayoutPanel.Controls.Add(this._AbortButton, 2, 6);
			this._LayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this._LayoutPanel.Location = new System.Drawing.Point(0, 0);
			this._LayoutPanel.Name = "_LayoutPanel";
			this._LayoutPanel.Padding = new System.Windows.Forms.Padding(6);
			this._LayoutPanel.RowCount = 7;
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._LayoutPanel.Size = new System.Drawing.Size(394, 178);
			this._LayoutPanel.TabIndex = 8;
			// 
			// _PictureBox
			// 
			this._PictureBox.Location = new System.Drawing.Point(9, 17);
			this._PictureBox.Name = "_PictureBox";
			this._PictureBox.Size = new System.Drawing.Size(48, 48);
			this._PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this._PictureBox.TabIndex = 7;
			this._PictureBox.TabStop = false;
			// 
			// _Separator
			// 
			this._Separator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this._LayoutPanel.SetColumnSpan(this._Separator, 3);
			this._Separator.Location = new System.Drawing.Point(9, 125);
			this._Separator.Name = "_Separator";
			this._Separator.Size = new System.Drawing.Size(376, 10);
			this._Separator.TabIndex = 6;
			this._Separator.Text = "_Separator";
			// 
			// WorkerDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSize = false;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(394, 184);
			this.ControlBox = false;
			this.Controls.Add(this._LayoutPanel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MinimumSize = new System.Drawing.Size(400, 0);
			this.Name = "WorkerDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ExecuteDialog";
			this._LayoutPanel.ResumeLayout(false);
			this._LayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._PictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button _AbortButton;
		private System.ComponentModel.BackgroundWorker _Worker;
		private System.Windows.Forms.Label _MessageLabel;
		private System.Windows.Forms.ProgressBar _ProgressBar;
		private System.Windows.Forms.Label _StatusLabel;
		private SeparatorLine _Separator;
		private System.Windows.Forms.PictureBox _PictureBox;
		private System.Windows.Forms.TableLayoutPanel _LayoutPanel;
	}
}
