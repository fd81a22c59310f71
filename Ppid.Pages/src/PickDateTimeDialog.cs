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
		private System.Windows.Forms.Label _TitleLabel;
		private System.Windows.Forms.Label _MinDateDescrLabel;
		private System.Windows.Forms.Label _MaxDateDescrLabel;
		private System.Windows.Forms.Label _MinDateValueLabel;
		private System.Windows.Forms.Label _MaxDateValueLabel;
		private System.Windows.Forms.DateTimePicker _DateTimePicker;

		/// <summary>
		/// The picker and both limit labels use this one pattern, so the limits read the same as
		/// the picker, and minutes are the finest unit shown.
		/// </summary>
		private readonly string DateTimeFormat = "dddd, yyyy-MM-dd, HH:mm";

		public PickDateTimeDialog()
		{
			InitializeComponent();
			// DateTimePicker ignores CustomFormat unless Format is Custom, so both settings are
			// needed for DateTimeFormat to show.
			_DateTimePicker.Format = DateTimePickerFormat.Custom;
			_DateTimePicker.CustomFormat = DateTimeFormat;
		}

		/// <summary>
		/// The picker rejects a Value outside MinDate..MaxDate with ArgumentOutOfRangeException, so
		/// callers set both limits before Value. Value keeps any seconds it holds even though the
		/// format shows only minutes.
		/// </summary>
		public DateTime Value { get {return _DateTimePicker.Value; } set {_DateTimePicker.Value = value;} }

		/// <summary>
		/// Setting a limit also rewrites its label, so the label always shows the bound the picker
		/// is enforcing.
		/// </summary>
		public DateTime MinDateTime { get { return _DateTimePicker.MinDate; } set { _DateTimePicker.MinDate = value; _MinDateValueLabel.Text = value.ToString(DateTimeFormat); } }

		/// <summary>
		/// Setting a limit past the other one throws. For example, with Min and Max both in 2020,
		/// setting Min to 2025 fails until Max is raised. Callers moving the range must order the
		/// two assignments accordingly.
		/// </summary>
		public DateTime MaxDateTime { get { return _DateTimePicker.MaxDate; } set { _DateTimePicker.MaxDate = value; _MaxDateValueLabel.Text = value.ToString(DateTimeFormat); } }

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

		/// <summary>
		/// Row 1 has the 100% style, so extra height goes to the picker row. The two value labels
		/// sit in column 1 and span the remaining three columns.
		/// </summary>
		private void InitializeComponent()
		{
            this._LayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._TitleLabel = new System.Windows.Forms.Label();
            this._MinDateDescrLabel = new System.Windows.Forms.Label();
            this._MaxDateDescrLabel = new System.Windows.Forms.Label();
            this._MinDateValueLabel = new System.Windows.Forms.Label();
            this._MaxDateValueLabel = new System.Windows.Forms.Label();
            this._DateTimePicker = new System.Windows.Forms.DateTimePicker();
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
            this._LayoutPanel.Controls.Add(this._TitleLabel, 0, 0);
            this._LayoutPanel.Controls.Add(this._MinDateDescrLabel, 0, 2);
            this._LayoutPanel.Controls.Add(this._MaxDateDescrLabel, 0, 3);
            this._LayoutPanel.Controls.Add(this._MinDateValueLabel, 1, 2);
            this._LayoutPanel.Controls.Add(this._MaxDateValueLabel, 1, 3);
            this._LayoutPanel.Controls.Add(this._DateTimePicker, 0, 1);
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
            // _TitleLabel
            // 
            this._TitleLabel.AutoSize = true;
            this._TitleLabel.Location = new System.Drawing.Point(3, 3);
            this._TitleLabel.Margin = new System.Windows.Forms.Padding(3);
            this._TitleLabel.Name = "_TitleLabel";
            this._TitleLabel.Size = new System.Drawing.Size(66, 13);
            this._TitleLabel.TabIndex = 7;
            this._TitleLabel.Text = "Select Date:";
            // 
            // _MinDateDescrLabel
            // 
            this._MinDateDescrLabel.AutoSize = true;
            this._MinDateDescrLabel.Location = new System.Drawing.Point(3, 141);
            this._MinDateDescrLabel.Margin = new System.Windows.Forms.Padding(3);
            this._MinDateDescrLabel.Name = "_MinDateDescrLabel";
            this._MinDateDescrLabel.Size = new System.Drawing.Size(52, 13);
            this._MinDateDescrLabel.TabIndex = 7;
            this._MinDateDescrLabel.Text = "Min date:";
            // 
            // _MaxDateDescrLabel
            // 
            this._MaxDateDescrLabel.AutoSize = true;
            this._MaxDateDescrLabel.Location = new System.Drawing.Point(3, 160);
            this._MaxDateDescrLabel.Margin = new System.Windows.Forms.Padding(3);
            this._MaxDateDescrLabel.Name = "_MaxDateDescrLabel";
            this._MaxDateDescrLabel.Size = new System.Drawing.Size(56, 13);
            this._MaxDateDescrLabel.TabIndex = 7;
            this._MaxDateDescrLabel.Text = "Max date:";
            // 
            // _MinDateValueLabel
            // 
            this._MinDateValueLabel.AutoSize = true;
            this._LayoutPanel.SetColumnSpan(this._MinDateValueLabel, 3);
            this._MinDateValueLabel.Location = new System.Drawing.Point(75, 141);
            this._MinDateValueLabel.Margin = new System.Windows.Forms.Padding(3);
            this._MinDateValueLabel.Name = "_MinDateValueLabel";
            this._MinDateValueLabel.Size = new System.Drawing.Size(0, 13);
            this._MinDateValueLabel.TabIndex = 7;
            // 
            // _MaxDateValueLabel
            // 
            this._MaxDateValueLabel.AutoSize = true;
            this._LayoutPanel.SetColumnSpan(this._MaxDateValueLabel, 3);
            this._MaxDateValueLabel.Location = new System.Drawing.Point(75, 160);
            this._MaxDateValueLabel.Margin = new System.Windows.Forms.Padding(3);
            this._MaxDateValueLabel.Name = "_MaxDateValueLabel";
            this._MaxDateValueLabel.Size = new System.Drawing.Size(0, 13);
            this._MaxDateValueLabel.TabIndex = 7;
            // 
            // _DateTimePicker
            // 
            this._DateTimePicker.CalendarFont = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._LayoutPanel.SetColumnSpan(this._DateTimePicker, 3);
            this._DateTimePicker.Dock = System.Windows.Forms.DockStyle.Left;
            this._DateTimePicker.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._DateTimePicker.Location = new System.Drawing.Point(3, 22);
            this._DateTimePicker.Name = "_DateTimePicker";
            this._DateTimePicker.Size = new System.Drawing.Size(247, 23);
            this._DateTimePicker.TabIndex = 8;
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
