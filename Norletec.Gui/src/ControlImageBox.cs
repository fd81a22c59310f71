/*
 * Declares the choices for a ControlImageBox: the pixel size of its image and which stock image it
 * shows. The footer panel uses None when it has no message.
 */
using System.Reflection;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Norletec.Gui
{
	/// <summary>
	/// Setting ControlImage or ControlImageSize rebuilds the shown image at once. The field
	/// defaults alone build nothing, so Image stays unset until a setter runs.
	/// </summary>
	public class ControlImageBox : PictureBox
	{
		private ControlImages _ControlImage = ControlImages.None;
		private ControlImageSize _ControlImageSize = ControlImageSize.Size32x32;

		public ControlImages ControlImage
		{
			get { return _ControlImage; }
			set { _ControlImage = value; _LoadImage(); }
		}

		public ControlImageSize ControlImageSize
		{
			get { return _ControlImageSize; }
			set { _ControlImageSize = value; _LoadImage(); }
		}

		private void _LoadImage()
		{
			Icon icon = null;
			// Only six members map to a stock icon. None, Help, Editor, Selection and Attention
			// leave icon null, which clears Image below.
			switch (_ControlImage) {
				case ControlImages.Information: icon = SystemIcons.Information; break;
				case ControlImages.Warning: icon = SystemIcons.Warning; break;
				case ControlImages.Error: icon = SystemIcons.Error; break;
				case ControlImages.SystemFailure: icon = SystemIcons.Hand; break;
				case ControlImages.Question: icon = SystemIcons.Question; break;
				case ControlImages.Development: icon = SystemIcons.Application; break;
			}
			if (icon == null) {
				Image = null;
				return;
			}
			int[] sizes = { 22, 32, 48, 64, 96 };
			// The enum ordinal indexes the table, so Size48x48, ordinal 2, gives 48 and a 48 by 48
			// bitmap.
			int size = sizes[(int) _ControlImageSize];
			Bitmap bitmap = new Bitmap(size, size);
			// The icon's bitmap is scaled to fill the whole square, whatever its own size.
			using (Graphics g = Graphics.FromImage(bitmap))
			using (Bitmap source = icon.ToBitmap())
				g.DrawImage(source, new Rectangle(0, 0, size, size));
			Image = bitmap;
		}
	}

	[Obfuscation(Exclude=true)]
	public enum ControlImageSize
	{
		/// <summary>
		/// Order must match the sizes table in _LoadImage, since each member's ordinal picks its
		/// pixel size.
		/// </summary>
		Size22x22,
		Size32x32,
		Size48x48,
		Size64x64,
		Size96x96
	}

	[Obfuscation(Exclude=true)]
	public enum ControlImages
	{
		None,
		Information,
		Warning,
		Error,
		SystemFailure,
		Help,
		Question,
		Editor,
		Selection,
		Attention,
		Development
	}
}
