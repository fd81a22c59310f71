/*
 * A panel that draws a one-pixel frame in FrameColor around its client area; its children sit
 * inside its padding.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Norletec.Gui
{
	public class FramePanel : Panel
	{
		private Color _FrameColor = Colors.ControlFrameColor;

		public FramePanel()
		{
			ResizeRedraw = true;
			DoubleBuffered = true;
		}

		public Color FrameColor
		{
			get { return _FrameColor; }
			set { _FrameColor = value; Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Drawing.DrawFrameRound(e.Graphics, ClientRectangle, _FrameColor);
		}
	}
}
