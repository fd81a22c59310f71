/*
 * The "Program information" dialog: the program's icon, title and version, and the distributor's
 * name and address.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Norletec.Gui
{
	public class AboutBox : Form
	{
		public AboutBox()
		{
			Text = Program.Title;
			Icon = Program.Icon;
			Font = new Font("Tahoma", 8.25F);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(360, 170);

			// Column 0 is a fixed 60-pixel strip for the icon; column 1 takes the remaining width
			// for the labels and the button.
			TableLayoutPanel layout = new TableLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(12), ColumnCount = 2 };
			layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
			layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			PictureBox picture = new PictureBox { Size = new Size(48, 48), SizeMode = PictureBoxSizeMode.Zoom };
			if (Program.Icon != null) picture.Image = Program.Icon.ToBitmap();
			layout.Controls.Add(picture, 0, 0);
			// The icon spans rows 0 to 3, beside the four labels in column 1, and the OK button
			// goes below them in row 4.
			layout.SetRowSpan(picture, 4);

			_AddLabel(layout, Program.Title, new Font("Tahoma", 12F, FontStyle.Bold));
			_AddLabel(layout, "Version " + Program.ProductVersion.FormatLong(), Font);
			_AddLabel(layout, Program.DisbributorName, Font);
			_AddLabel(layout, Program.DistributorUrl, Font);

			Button ok = new Button { Text = "OK", Size = new Size(100, 28), DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right };
			layout.Controls.Add(ok, 1, 4);
			AcceptButton = ok;
			// One button is both accept and cancel button, so Enter and Escape both close the
			// dialog with OK.
			CancelButton = ok;
			Controls.Add(layout);
		}

		private static Label _AddLabel(TableLayoutPanel layout, string text, Font font)
		{
			Label label = new Label { Text = text, Font = font, AutoSize = true, Margin = new Padding(3) };
			// The row is the count of controls already in the panel minus one: with only the
			// picture added the first label gets row 0, the next row 1, so labels must come before
			// the button.
			layout.Controls.Add(label, 1, layout.Controls.Count - 1);
			return label;
		}
	}
}
