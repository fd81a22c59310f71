/*
 * Colours shared by the GUI controls.
 */
using System.Drawing;

namespace Norletec.Gui
{
	public static class Colors
	{
		/// <summary>
		/// Colour of frames and separator lines.
		/// </summary>
		public static Color ControlFrameColor
		{
			get { return SystemColors.ControlDark; }
		}
	}
}
