namespace Norletec.Gui {
	partial class MainFormBase {

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing)
				System.Windows.Forms.Application.Idle -= _IdleHandler;
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			this._SideBarSeparator = new System.Windows.Forms.Panel();
			this._HeaderPanel = new System.Windows.Forms.Panel();
			this._HeaderWorkingIndicator = new WorkingIndicator();
			this._HeaderTitleLabel = new System.Windows.Forms.Label();
			this._HeaderPictureBox = new System.Windows.Forms.PictureBox();
			this._HeaderSeparator = new System.Windows.Forms.Panel();
			this._PageFrame = new MainFormBasePageFrame();
			this._SideBar = new SideBar();
			this._FooterPanel = new FormFooterPanel();
			this._HeaderPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._HeaderWorkingIndicator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._HeaderPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// _SideBarSeparator
			// 
			this._SideBarSeparator.BackColor = System.Drawing.SystemColors.ControlDark;
			this._SideBarSeparator.Dock = System.Windows.Forms.DockStyle.Right;
			this._SideBarSeparator.Location = new System.Drawing.Point(640, 0);
			this._SideBarSeparator.Margin = new System.Windows.Forms.Padding(0);
			this._SideBarSeparator.Name = "_SideBarSeparator";
			this._SideBarSeparator.Size = new System.Drawing.Size(1, 542);
			this._SideBarSeparator.TabIndex = 8;
			// 
			// _HeaderPanel
			// 
			this._HeaderPanel.Controls.Add(this._HeaderWorkingIndicator);
			this._HeaderPanel.Controls.Add(this._HeaderTitleLabel);
			this._HeaderPanel.Controls.Add(this._HeaderPictureBox);
			this._HeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this._HeaderPanel.Location = new System.Drawing.Point(0, 0);
			this._HeaderPanel.Name = "_HeaderPanel";
			this._HeaderPanel.Size = new System.Drawing.Size(640, 44);
			this._HeaderPanel.TabIndex = 9;
			// 
			// _HeaderWorkingIndicator
			// 
			this._HeaderWorkingIndicator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._HeaderWorkingIndicator.Location = new System.Drawing.Point(601, 6);
			this._HeaderWorkingIndicator.Name = "_HeaderWorkingIndicator";
			this._HeaderWorkingIndicator.Size = new System.Drawing.Size(33, 33);
			this._HeaderWorkingIndicator.TabIndex = 11;
			this._HeaderWorkingIndicator.TabStop = false;
			this._HeaderWorkingIndicator.Visible = false;
			// 
			// _HeaderTitleLabel
			// 
			this._HeaderTitleLabel.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._HeaderTitleLabel.ForeColor = System.Drawing.Color.SteelBlue;
			this._HeaderTitleLabel.Location = new System.Drawing.Point(48, 5);
			this._HeaderTitleLabel.Name = "_HeaderTitleLabel";
			this._HeaderTitleLabel.Size = new System.Drawing.Size(530, 34);
			this._HeaderTitleLabel.TabIndex = 10;
			this._HeaderTitleLabel.Text = "<page title>";
			this._HeaderTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _HeaderPictureBox
			// 
			this._HeaderPictureBox.Location = new System.Drawing.Point(9, 5);
			this._HeaderPictureBox.Margin = new System.Windows.Forms.Padding(0);
			this._HeaderPictureBox.Name = "_HeaderPictureBox";
			this._HeaderPictureBox.Size = new System.Drawing.Size(36, 34);
			this._HeaderPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this._HeaderPictureBox.TabIndex = 10;
			this._HeaderPictureBox.TabStop = false;
			// 
			// _HeaderSeparator
			// 
			this._HeaderSeparator.BackColor = System.Drawing.SystemColors.ControlDark;
			this._HeaderSeparator.Dock = System.Windows.Forms.DockStyle.Top;
			this._HeaderSeparator.Location = new System.Drawing.Point(0, 44);
			this._HeaderSeparator.Margin = new System.Windows.Forms.Padding(0);
			this._HeaderSeparator.Name = "_HeaderSeparator";
			this._HeaderSeparator.Size = new System.Drawing.Size(640, 1);
			this._HeaderSeparator.TabIndex = 1;
			// 
			// _PageFrame
			// 
			this._PageFrame.Dock = System.Windows.Forms.DockStyle.Fill;
			this._PageFrame.Location = new System.Drawing.Point(0, 45);
			this._PageFrame.Margin = new System.Windows.Forms.Padding(0);
			this._PageFrame.Name = "_PageFrame";
			this._PageFrame.Size = new System.Drawing.Size(640, 497);
			this._PageFrame.TabIndex = 0;
			// 
			// _SideBar
			// 
			this._SideBar.Dock = System.Windows.Forms.DockStyle.Right;
			this._SideBar.Location = new System.Drawing.Point(641, 0);
			this._SideBar.Margin = new System.Windows.Forms.Padding(0);
			this._SideBar.MinimumSize = new System.Drawing.Size(180, 200);
			this._SideBar.Name = "_SideBar";
			this._SideBar.Padding = new System.Windows.Forms.Padding(2);
			this._SideBar.Size = new System.Drawing.Size(180, 542);
			this._SideBar.TabIndex = 7;
			this._SideBar.OptionClick += new SideBar.OptionClickHandler(this._SideBar_OptionClick);
			this._SideBar.ItemClick += new SideBar.ItemClickHandler(this._SideBar_ItemClick);
			// 
			// _FooterPanel
			// 
			this._FooterPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._FooterPanel.Location = new System.Drawing.Point(0, 542);
			this._FooterPanel.Margin = new System.Windows.Forms.Padding(0);
			this._FooterPanel.Name = "_FooterPanel";
			this._FooterPanel.Size = new System.Drawing.Size(821, 28);
			this._FooterPanel.TabIndex = 5;
			// 
			// MainFormBase
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(821, 570);
			this.Controls.Add(this._PageFrame);
			this.Controls.Add(this._HeaderSeparator);
			this.Controls.Add(this._HeaderPanel);
			this.Controls.Add(this._SideBarSeparator);
			this.Controls.Add(this._SideBar);
			this.Controls.Add(this._FooterPanel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.MinimumSize = new System.Drawing.Size(829, 604);
			this.Name = "MainFormBase";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MainFormBase";
			this._HeaderPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._HeaderWorkingIndicator)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._HeaderPictureBox)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private FormFooterPanel _FooterPanel;
		private SideBar _SideBar;
		private System.Windows.Forms.Panel _SideBarSeparator;
		private System.Windows.Forms.Panel _HeaderPanel;
		private System.Windows.Forms.Label _HeaderTitleLabel;
		private System.Windows.Forms.PictureBox _HeaderPictureBox;
		private System.Windows.Forms.Panel _HeaderSeparator;
		private MainFormBasePageFrame _PageFrame;
		private WorkingIndicator _HeaderWorkingIndicator;
	}
}
