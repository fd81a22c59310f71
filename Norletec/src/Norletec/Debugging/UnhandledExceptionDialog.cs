/*
 * Crash dialog that shows a formatted error message under a fixed title. Close is both the accept
 * and the cancel button, so Enter and Esc also close it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Norletec.Debugging
{
	public class UnhandledExceptionDialog : Form
	{
		IContainer components;
		TableLayoutPanel _LayoutPanel;
		PictureBox _PictureBox;
		Label _TitleLabel;
		Label _MessageLabel;
		Panel _StackSeparator;
		Button _CloseButton;
		Label _ContactServiceLabel;
		Panel _SeparatorBottom;
		TextBox _StackTextBox;
		
		public UnhandledExceptionDialog(string message, string stack)
		{
			// Must run first, because the control fields are null until it creates them.
			InitializeComponent();
			
			// We don't want to show stack trace to the end users.
			_StackTextBox.Visible = false;
			_StackSeparator.Visible = false;
			
			// Set after InitializeComponent, which puts the placeholder caption
			// "UnhandledExceptionDialog" in Text; Program.Title replaces it.
			Text = Program.Title;
			_MessageLabel.Text = message;
			// The stack text is filled in even though the box is hidden, so making the box and its
			// separator visible is enough to show it.
			_StackTextBox.Text = stack;
		}
		
		protected override void Dispose(bool disposing)
		{
			// components may be null, so it is disposed only when set and only on an explicit
			// Dispose.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(UnhandledExceptionDialog));
			_LayoutPanel = new TableLayoutPanel();
			_PictureBox = new PictureBox();
			_StackSeparator = new Panel();
			_CloseButton = new Button();
			_TitleLabel = new Label();
			_MessageLabel = new Label();
			_ContactServiceLabel = new Label();
			_SeparatorBottom = new Panel();
			_StackTextBox = new TextBox();
			_LayoutPanel.SuspendLayout();
			((ISupportInitialize) _PictureBox).BeginInit();
			SuspendLayout();
			
			// _LayoutPanel
			_LayoutPanel.AutoSize = true;
			_LayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			_LayoutPanel.ColumnCount = 4;
			_LayoutPanel.ColumnStyles.Add(new ColumnStyle());
			_LayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
			_LayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			_LayoutPanel.ColumnStyles.Add(new ColumnStyle());
			_LayoutPanel.Controls.Add(_PictureBox, 0, 0);
			_LayoutPanel.Controls.Add(_StackSeparator, 0, 4);
			_LayoutPanel.Controls.Add(_CloseButton, 3, 7);
			_LayoutPanel.Controls.Add(_TitleLabel, 2, 0);
			_LayoutPanel.Controls.Add(_MessageLabel, 2, 1);
			_LayoutPanel.Controls.Add(_ContactServiceLabel, 2, 2);
			_LayoutPanel.Controls.Add(_SeparatorBottom, 0, 6);
			_LayoutPanel.Controls.Add(_StackTextBox, 0, 5);
			_LayoutPanel.Dock = DockStyle.Top;
			_LayoutPanel.Location = new Point(0, 0);
			_LayoutPanel.Name = "_LayoutPanel";
			_LayoutPanel.Padding = new Padding(6);
			_LayoutPanel.RowCount = 8;
			_LayoutPanel.RowStyles.Add(new RowStyle());
			_LayoutPanel.RowStyles.Add(new RowStyle());
			_LayoutPanel.RowStyles.Add(new RowStyle());
			_LayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 6F));
			_LayoutPanel.RowStyles.Add(new RowStyle());
			_LayoutPanel.RowStyles.Add(new RowStyle());
			_LayoutPanel.RowStyles.Add(new RowStyle());
			_LayoutPanel.RowStyles.Add(new RowStyle());
			_LayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			_LayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			_LayoutPanel.Size = new Size(444, 293);
			_LayoutPanel.TabIndex = 0;
			
			// _PictureBox
			_PictureBox.Image = (Image) resources.GetObject("_PictureBox.Image");
			_PictureBox.Location = new Point(9, 9);
			_PictureBox.Name = "_PictureBox";
			_LayoutPanel.SetRowSpan(_PictureBox, 2);
			_PictureBox.Size = new Size(64, 64);
			_PictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
			_PictureBox.TabIndex = 0;
			_PictureBox.TabStop = false;
			
			// _StackSeparator
			_StackSeparator.BackColor = Color.SteelBlue;
			_LayoutPanel.SetColumnSpan(_StackSeparator, 4);
			_StackSeparator.Dock = DockStyle.Top;
			_StackSeparator.Location = new Point(9, 120);
			_StackSeparator.Name = "_StackSeparator";
			_StackSeparator.Size = new Size(426, 1);
			_StackSeparator.TabIndex = 3;
			
			// _CloseButton
			_CloseButton.DialogResult = DialogResult.OK;
			_CloseButton.Font = new Font("Tahoma", 9F);
			_CloseButton.Location = new Point(335, 249);
			_CloseButton.Margin = new Padding(3, 6, 3, 6);
			_CloseButton.MinimumSize = new Size(100, 28);
			_CloseButton.Name = "_CloseButton";
			_CloseButton.Size = new Size(100, 32);
			_CloseButton.TabIndex = 4;
			_CloseButton.Text = "Exit program";
			_CloseButton.UseVisualStyleBackColor = true;
			
			// _TitleLabel
			_TitleLabel.AutoSize = true;
			_LayoutPanel.SetColumnSpan(_TitleLabel, 2);
			_TitleLabel.Font = new Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte) 0));
			_TitleLabel.ForeColor = Color.Red;
			_TitleLabel.Location = new Point(89, 12);
			_TitleLabel.Margin = new Padding(3, 6, 3, 12);
			_TitleLabel.Name = "_TitleLabel";
			_TitleLabel.Size = new Size(155, 18);
			_TitleLabel.TabIndex = 1;
			_TitleLabel.Text = "Application crashed";
			
			// _MessageLabel
			_MessageLabel.AutoSize = true;
			_LayoutPanel.SetColumnSpan(_MessageLabel, 2);
			_MessageLabel.Dock = DockStyle.Top;
			_MessageLabel.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte) 0));
			_MessageLabel.Location = new Point(89, 42);
			_MessageLabel.Name = "_MessageLabel";
			_MessageLabel.Size = new Size(346, 14);
			_MessageLabel.TabIndex = 2;
			_MessageLabel.Text = "<message>";
			
			// _ContactServiceLabel
			_ContactServiceLabel.AutoSize = true;
			_LayoutPanel.SetColumnSpan(_ContactServiceLabel, 2);
			_ContactServiceLabel.Dock = DockStyle.Top;
			_ContactServiceLabel.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte) 0));
			_ContactServiceLabel.Location = new Point(89, 97);
			_ContactServiceLabel.Margin = new Padding(3, 21, 3, 0);
			_ContactServiceLabel.Name = "_ContactServiceLabel";
			_ContactServiceLabel.Size = new Size(346, 14);
			_ContactServiceLabel.TabIndex = 5;
			_ContactServiceLabel.Text = "Please contact your service department for assistance.";
			
			// _SeparatorBottom
			_SeparatorBottom.BackColor = Color.SteelBlue;
			_LayoutPanel.SetColumnSpan(_SeparatorBottom, 4);
			_SeparatorBottom.Dock = DockStyle.Top;
			_SeparatorBottom.Location = new Point(9, 239);
			_SeparatorBottom.Name = "_SeparatorBottom";
			_SeparatorBottom.Size = new Size(426, 1);
			_SeparatorBottom.TabIndex = 6;
			
			// _StackTextBox
			_StackTextBox.BackColor = SystemColors.ControlLight;
			_LayoutPanel.SetColumnSpan(_StackTextBox, 4);
			_StackTextBox.Dock = DockStyle.Top;
			_StackTextBox.Location = new Point(9, 130);
			_StackTextBox.Margin = new Padding(3, 6, 3, 6);
			_StackTextBox.Multiline = true;
			_StackTextBox.Name = "_StackTextBox";
			_StackTextBox.ReadOnly = true;
			_StackTextBox.ScrollBars = ScrollBars.Vertical;
			_StackTextBox.Size = new Size(426, 100);
			_StackTextBox.TabIndex = 7;
			_StackTextBox.Text = "<stacktrace>";
			_StackTextBox.WordWrap = false;
			
			// UnhandledExceptionDialog
			AcceptButton = _CloseButton;
			AutoScaleMode = AutoScaleMode.None;
			AutoSize = false;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			CancelButton = _CloseButton;
			ClientSize = new Size(444, 297);
			Controls.Add(_LayoutPanel);
			Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) 0));
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = (Icon) resources.GetObject("$this.Icon");
			MaximizeBox = false;
			MinimizeBox = false;
			MinimumSize = new Size(450, 100);
			Name = "UnhandledExceptionDialog";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "UnhandledExceptionDialog";
			_LayoutPanel.ResumeLayout(false);
			_LayoutPanel.PerformLayout();
			((ISupportInitialize) _PictureBox).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
