/*
 * Static drawing helpers. One draws an image at its natural pixel size with a single colour keyed
 * out as transparent. The other draws a one-pixel frame that leaves the corner pixels unpainted,
 * so the box looks rounded.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace Norletec.Gui
{
	public static class Drawing
	{
		#region Image

		public static void DrawImageTransparent
		(
			Graphics g,
			Image    image,
			Color    transparentcolor,
			int      x,
			int      y
		)
		{
			ImageAttributes imgat = new ImageAttributes();

			imgat.SetColorKey(transparentcolor, transparentcolor);

			GraphicsUnit unit = GraphicsUnit.Pixel;

			int width = image.Width;
			int height = image.Height;

			Rectangle rect = new Rectangle(x, y, width, height);

			g.DrawImage(image, rect, 0, 0, width, height, unit, imgat);
			imgat.Dispose();
		}

		#endregion

		#region Lines

		/// <summary>
		/// For a rectangle at 0,0 sized 10 by 5, right is 9 and bottom is 4, so the top line runs
		/// from x 1 to x 8 at y 0 and the four corners stay untouched. Empty rectangles and drawing
		/// errors draw nothing.
		/// </summary>
		public static void DrawFrameRound(Graphics g, Rectangle rect, Color color)
		{
			try
			{
				using(Pen p = new Pen(color))
				{
					int left = rect.Left;
					int top = rect.Top;
					int bottom = rect.Bottom-1;
					int right = rect.Right-1;

					if(rect.Width <= 0)
						return;

					if(rect.Height <= 0)
						return;

					// Top
					g.DrawLine(p, left+1, top, right-1, top);
					// Right
					g.DrawLine(p, right, top+1, right, bottom-1);
					// Bottom
					g.DrawLine(p, right-1, bottom, left+1, bottom);
					// Left
					g.DrawLine(p, left, bottom-1, left, top+1);
				}
			}
			catch(Exception)
			{
			}
		}

		#endregion
	}
}
