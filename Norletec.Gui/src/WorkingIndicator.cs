/*
 * Animates a busy indicator. It slices a sprite sheet into 33 by 33 frames and shows the next one
 * every 100 ms while the control is visible.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Norletec.Gui
{
	public class WorkingIndicator: PictureBox
	{
		private ImageList _ImageList;
		private Timer _Timer;
		private int _ImageIndex;
		private IContainer _Components;

		public WorkingIndicator()
			:
		base()
		{
			int w = 33;
			int h = 33;

			Size = new Size(w, h);
			
			if(DesignMode)
				return;

			_ImageList = new ImageList();
			_ImageList.ImageSize = new Size(w, h);
			_ImageList.TransparentColor = Color.White;

			Image sheet = Resource.LoadImage(this, "Image.33x33.bmp");

			// Frames are taken row by row, left to right, so a 99 by 33 sheet yields three frames
			// at x 0, 33 and 66.
			for(int y=0; y<sheet.Height; y+=h)
				for(int x=0; x<sheet.Width; x+=w)
				{
					Bitmap bmp = new Bitmap(w, h);

					using(Graphics graph = Graphics.FromImage(bmp))
					{
						Rectangle imgrect = new Rectangle(x, y, w, h);
						Rectangle bmprect = new Rectangle(0, 0, w, h);

						graph.DrawImage(sheet, bmprect, imgrect, GraphicsUnit.Pixel);
					}

					_ImageList.Images.Add(bmp);
				}

			_Components = new Container();
			_Components.Add(_ImageList);

			_Timer = new Timer(_Components);

			_Timer.Tick += new EventHandler(_Timer_Tick);
			_Timer.Interval = 100;
			_Timer.Start();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(_Components != null)
					_Components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void _Timer_Tick(object sender, EventArgs e)
		{
			try
			{
				if(DesignMode)
					return;

				if(!Visible)
					return;

				// The index starts at 0 and wraps to 0 once it reaches the frame count. With three
				// frames the images shown are 1, 2, 0, 1 and so on. Nothing is shown before the
				// first tick.
				_ImageIndex++;

				if(_ImageIndex >= _ImageList.Images.Count)
					_ImageIndex = 0;

				Image previous = Image;
				Image = _ImageList.Images[_ImageIndex];
				if(previous != null)
					previous.Dispose();
			}
			catch(Exception)
			{
			}
		}
	}
}
