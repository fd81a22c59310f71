/*
 * Provides a borderless panel that fills its parent and paints its own client rectangle as text at
 * 10,10, in the dark control colour, over its background.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing; //for SystemColors

namespace Norletec.Gui
{
	[ToolboxItem(false)]
	public class MainFormBasePageFrame: Panel
	{
		public MainFormBasePageFrame()
		{
			Margin = Padding.Empty;
			Padding = Padding.Empty;

			Dock = DockStyle.Fill;
		}


		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			e.Graphics.DrawString(ClientRectangle.ToString(), Font,
				SystemBrushes.ControlDark, 10, 10);
		}
	}
}
