/*
 * Declares the message kinds and the button sets for a message box.
 */
using System.Windows.Forms;

namespace Norletec.Gui
{
	public enum MessageBoxTypes
	{
		None,
		Information,
		Warning,
		Error,
		SystemFailure,
		Question,
		Development
	}

	public enum MessageBoxButtons
	{
		OK,
		OKCancel,
		YesNo,
		YesNoCancel
	}
}
