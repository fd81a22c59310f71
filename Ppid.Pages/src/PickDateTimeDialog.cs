/*
 * Modal dialog for picking a date and time within a range. The caller sets MinDateTime and
 * MaxDateTime, which bound the picker and show each limit in the labels under it, and may set
 * Value. Once the dialog closes with OK, Value returns the chosen date and time.
 */
using System;
using System.Windows.Forms;
using Norletec.Instruments;
using Norletec.Instruments.Ppid;
using Norletec.Gui;
using System.Drawing;
using Norletec;

namespace Ppid.Pages
{
	public class PickDateTimeDialog : Norletec.Gui.DialogBase
	{

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel _LayoutPanel;
		private System.Windows.Forms.Label _ListBoxTitleLabel;
		private System.Windows.Forms.Label MinDateDescrLabel;
		private System.Windows.Forms.Label MaxDateDescrLabel;
		private System.Windows.Forms.Label MinDateValueLabel;
		private System.Windows.Forms.Label MaxDateValueLabel;
		private System.Windows.Forms.DateTimePicker DateTimePicker;

		/// <summary>
		/// The picker and both limit labels use this one pattern, so the limits read the same as
		/// the picker, and minutes are the finest unit shown.
		/// </summary>
		private readonly string DateTimeFormat = "dddd, yyyy-MM-dd, HH:mm";

		public PickDateTimeDialog()
		{
			InitializeComponent();
			DateTimePicker.Format = DateTimePickerFormat.Custom;
			DateTimePicker.CustomFormat = DateTimeFormat;
		}

		public DateTime Value { get {return DateTimePicker.Value; } set {DateTimePicker.Value = value;} }

		/// <summary>
		/// Setting a limit also rewrites its label, so the label always shows the bound the picker
		/// is enforcing.
		/// </summary>
		public DateTime MinDateTime { get { return DateTimePicker.MinDate; } set { DateTimePicker.MinDate = value; MinDateValueLabel.Text = value.ToString(DateTimeFormat); } }

		public DateTime MaxDateTime { get { return DateTimePicker.MaxDate; } set { DateTimePicker.MaxDate = value; MaxDateValueLabel.Text = value.ToString(DateTimeFormat); } }

		protected override void OnEnterPage()
		{
			base.OnEnterPage();
		}

		protected override void OnLeavePage()
		{
			base.OnLeavePage();
		}

		protected override void OnIdle()
		{
			base.OnIdle();
		}

		protected override void OnDialogButton(Button button, ref bool handled)
		{
			try
			{
				// Only Button0 is handled here, and it closes with OK. For any other button,
				// handled stays false.
				if(Button0 == button)
				{
					handled = true;
					CloseDialog(DialogResult.OK);
				}
			}
			catch(Exception ex)
			{
				Norletec.Gui.MessageBox.Error(ex);
				CloseDialog(DialogResult.Cancel);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this._LayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._ListBoxTitleLabel = new System.Windows.Forms.Label();
            this.MinDateDescrLabel = new System.Windows.Forms.Label();
            this.MaxDateDescrLabel = new System.Windows.Forms.Label();
            this.MinDateValueLabel = new System.Windows.Forms.Label();
            this.MaxDateValueLabel = new System.Windows.Forms.Label();
            this.DateTimePicker = new System.Windows.Forms.DateTimePicker();
            this._LayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _LayoutPanel
            // 
            this._LayoutPanel.ColumnCount = 4;
            this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._LayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._LayoutPanel.Controls.Add(this._ListBoxTitleLabel, 0, 0);
            this._LayoutPanel.Controls.Add(this.MinDateDescrLabel, 0, 2);
            this._LayoutPanel.Controls.Add(this.MaxDateDescrLabel, 0, 3);
            this._LayoutPanel.Controls.Add(this.MinDateValueLabel, 1, 2);
            this._LayoutPanel.Controls.Add(this.MaxDateValueLabel, 1, 3);
            this._LayoutPanel.Controls.Add(this.DateTimePicker, 0, 1);
            this._LayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._LayoutPanel.Location = new System.Drawing.Point(6, 42);
            this._LayoutPanel.Name = "_LayoutPanel";
            this._LayoutPanel.RowCount = 4;
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._LayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._LayoutPanel.Size = new System.Drawing.Size(380, 176);
            this._LayoutPanel.TabIndex = 6;
            // 
            // _ListBoxTitleLabel
            // 
            this._ListBoxTitleLabel.AutoSize = true;
            this._ListBoxTitleLabel.Location = new System.Drawing.Point(3, 3);
            this._ListBoxTitleLabel.Margin = new System.Windows.Forms.Padding(3);
            this._ListBoxTitleLabel.Name = "_ListBoxTitleLabel";
            this._ListBoxTitleLabel.Size = new System.Drawing.Size(66, 13);
            this._ListBoxTitleLabel.TabIndex = 7;
            this._ListBoxTitleLabel.Text = "Select Date:";
            // 
            // MinDateDescrLabel
            // 
            this.MinDateDescrLabel.AutoSize = true;
            this.MinDateDescrLabel.Location = new System.Drawing.Point(3, 141);
            this.MinDateDescrLabel.Margin = new System.Windows.Forms.Padding(3);
            this.MinDateDescrLabel.Name = "MinDateDescrLabel";
            this.MinDateDescrLabel.Size = new System.Drawing.Size(52, 13);
            this.MinDateDescrLabel.TabIndex = 7;
            this.MinDateDescrLabel.Text = "Min date:";
            // 
            // MaxDateDescrLabel
            // 
            this.MaxDateDescrLabel.AutoSize = true;
            this.MaxDateDescrLabel.Location = new System.Drawing.Point(3, 160);
            this.MaxDateDescrLabel.Margin = new System.Windows.Forms.Padding(3);
            this.MaxDateDescrLabel.Name = "MaxDateDescrLabel";
            this.MaxDateDescrLabel.Size = new System.Drawing.Size(56, 13);
            this.MaxDateDescrLabel.TabIndex = 7;
            this.MaxDateDescrLabel.Text = "Max date:";
            // 
            // MinDateValueLabel
            // 
            this.MinDateValueLabel.AutoSize = true;
            this._LayoutPanel.SetColumnSpan(this.MinDateValueLabel, 3);
            this.MinDateValueLabel.Location = new System.Drawing.Point(75, 141);
            this.MinDateValueLabel.Margin = new System.Windows.Forms.Padding(3);
            this.MinDateValueLabel.Name = "MinDateValueLabel";
            this.MinDateValueLabel.Size = new System.Drawing.Size(0, 13);
            this.MinDateValueLabel.TabIndex = 7;
            // 
            // MaxDateValueLabel
            // 
            this.MaxDateValueLabel.AutoSize = true;
            this._LayoutPanel.SetColumnSpan(this.MaxDateValueLabel, 3);
            this.MaxDateValueLabel.Location = new System.Drawing.Point(75, 160);
            this.MaxDateValueLabel.Margin = new System.Windows.Forms.Padding(3);
            this.MaxDateValueLabel.Name = "MaxDateValueLabel";
            this.MaxDateValueLabel.Size = new System.Drawing.Size(0, 13);
            this.MaxDateValueLabel.TabIndex = 7;
            // 
            // DateTimePicker
            // 
            this.DateTimePicker.CalendarFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._LayoutPanel.SetColumnSpan(this.DateTimePicker, 3);
            this.DateTimePicker.Dock = System.Windows.Forms.DockStyle.Left;
            this.DateTimePicker.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DateTimePicker.Location = new System.Drawing.Point(3, 22);
            this.DateTimePicker.Name = "DateTimePicker";
            this.DateTimePicker.Size = new System.Drawing.Size(247, 23);
            this.DateTimePicker.TabIndex = 8;
            // 
            // PickDateTimeDialog
            // 
            this.ClientSize = new System.Drawing.Size(392, 266);
            this.Controls.Add(this._LayoutPanel);
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "PickDateTimeDialog";
            this.Controls.SetChildIndex(this._LayoutPanel, 0);
            this._LayoutPanel.ResumeLayout(false);
            this._LayoutPanel.PerformLayout();
            this.ResumeLayout(false);

		}
	}

}
