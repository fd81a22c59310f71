/*
 * Shows a one-line status message beside an icon, under a thin separator, docked to the bottom of
 * its form. Text set through StatusText clears itself by timer after 20 seconds. Text set through
 * StatusError stays until it is replaced. Both setters choose the icon by whether the text is
 * empty.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Norletec.Gui
{
	[ToolboxItem(false)]
	public class FormFooterPanel: UserControl
	{
		private System.ComponentModel.IContainer components;
		private Panel _Separator;
		private Label _StatusLabel;
		private Timer _ClearTimer;
		private ControlImageBox _PictureBox;

		#region PUBLIC

		public FormFooterPanel()
		{
			InitializeComponent();

			DoubleBuffered = true;

			Dock = DockStyle.Bottom;

			StatusText = String.Empty;
		}

		/// <summary>
		/// Once the control loads outside design mode, this replaces the designer's placeholder
		/// text and Error icon.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			if(DesignMode)
				return;

			_PictureBox.ControlImage = ControlImages.None;
			_StatusLabel.Text = String.Empty;
		}

		#endregion

		#region PUBLIC

		public string StatusError
		{
			set
			{
				_StatusLabel.Text = value;
				_ClearTimer.Stop();

				if(String.IsNullOrEmpty(value))
					_PictureBox.ControlImage = ControlImages.None;
				else
					_PictureBox.ControlImage = ControlImages.Error;
			}
		}

		public string StatusText
		{
			set
			{
				_StatusLabel.Text = value;

				if(String.IsNullOrEmpty(value))
				{
					_ClearTimer.Stop();
					_PictureBox.ControlImage = ControlImages.None;
				}
				else
				{
					_ClearTimer.Interval = 20000;
					// Stopping before starting restarts the countdown, so each new message gets
					// the full 20000 ms even if an earlier one was still pending.
					_ClearTimer.Stop();
					_ClearTimer.Start();
					_PictureBox.ControlImage = ControlImages.Information;
				}
			}
		}

		#endregion

		private void _ClearTimer_Tick(object sender, EventArgs e)
		{
			_StatusLabel.Text = String.Empty;
			_PictureBox.ControlImage = ControlImages.None;

			_ClearTimer.Stop();
		}

		#region Component Designer generated code

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
					components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFooterPanel));
			_Separator = new System.Windows.Forms.Panel();
			_StatusLabel = new System.Windows.Forms.Label();
			this._ClearTimer = new System.Windows.Forms.Timer(this.components);
			this._PictureBox = new Norletec.Gui.ControlImageBox();
			((System.ComponentModel.ISupportInitialize)(this._PictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// _Separator
			// 
			_Separator.BackColor = System.Drawing.SystemColors.ControlDark;
			_Separator.Dock = System.Windows.Forms.DockStyle.Top;
			_Separator.Location = new System.Drawing.Point(0, 0);
			_Separator.Name = "_Separator";
			_Separator.Size = new System.Drawing.Size(500, 1);
			_Separator.TabIndex = 2;
			// 
			// _PictureBox
			// 
			this._PictureBox.ControlImage = Norletec.Gui.ControlImages.Error;
			this._PictureBox.ControlImageSize = Norletec.Gui.ControlImageSize.Size22x22;
			this._PictureBox.Image = ((System.Drawing.Image)(resources.GetObject("_PictureBox.Image")));
			this._PictureBox.Location = new System.Drawing.Point(3, 3);
			this._PictureBox.Name = "_PictureBox";
			this._PictureBox.Size = new System.Drawing.Size(22, 22);
			this._PictureBox.TabIndex = 3;
			this._PictureBox.TabStop = false;
			// 
			// _StatusLabel
			// 
			this._StatusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this._StatusLabel.Location = new System.Drawing.Point(27, 2);
			this._StatusLabel.Name = "_StatusLabel";
			this._StatusLabel.Size = new System.Drawing.Size(473, 23);
			this._StatusLabel.TabIndex = 4;
			this._StatusLabel.Text = "<status message>";
			this._StatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _ClearTimer
			// 
			this._ClearTimer.Tick += new System.EventHandler(this._ClearTimer_Tick);
			// 
			// FormFooterPanel
			// 
			this.Controls.Add(this._StatusLabel);
			this.Controls.Add(this._PictureBox);
			this.Controls.Add(_Separator);
			this.Name = "FormFooterPanel";
			this.Size = new System.Drawing.Size(500, 28);
			((System.ComponentModel.ISupportInitialize)(this._PictureBox)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
