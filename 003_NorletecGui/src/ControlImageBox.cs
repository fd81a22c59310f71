/*
 * Declares the choices for a ControlImageBox: the pixel size of its image and which stock image it
 * shows. The footer panel uses None when it has no message.
 */
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;

namespace Norletec.Gui
{
	[Obfuscation(Exclude=true)]
	public enum ControlImageSize
	{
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
