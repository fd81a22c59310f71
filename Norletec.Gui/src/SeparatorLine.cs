/*
 * Draws a line centered along the control, horizontal when it is wider than tall and otherwise
 * vertical, over the parent's background color.
 */
using System;
using System.Windows.Forms;
namespace Norletec.Gui
{
	/// <summary>
	/// Erzeugt eine Trennlinie.
	/// </summary>
	public class SeparatorLine : Control
	{
		public SeparatorLine()
		{
			// Initialgroesse festlegen
			Size=new System.Drawing.Size(8,100);
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			try
			{
				System.Drawing.Graphics g=e.Graphics;
				// Without a Parent, this throws, the exception is swallowed, and nothing is drawn.
				g.Clear(Parent.BackColor);
				System.Drawing.Rectangle r=ClientRectangle;
				using (System.Drawing.Pen p=new System.Drawing.Pen(Norletec.Gui.Colors.ControlFrameColor))
					if (Width>Height)
						g.DrawLine(p,r.Left,r.Top+r.Height/2,r.Right-1,r.Top+r.Height/2);
					else
						g.DrawLine(p,r.Left+r.Width/2,r.Top,r.Left+r.Width/2,r.Bottom-1);
			}
			catch (Exception) {}
		}
	}
}
