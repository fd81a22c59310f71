/*
 * Exposes a static Initialize method whose body does no work.
 */
using System.Windows.Forms;

namespace Norletec.Gui
{
	public static class Library
	{
		public static void Initialize()
		{
		}
	}
}
