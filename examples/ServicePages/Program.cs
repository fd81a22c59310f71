// Example: hosts the library screens for any Norletec instrument and 006's service pages in a
// main window. Start it beside the simulated instrument (see README).
using System;
using System.Windows.Forms;
using Norletec;
using Norletec.Gui;

namespace ServicePages
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
			Norletec.Common.Library.Initialize();
			Norletec.Program.Config.LoadProgramDefault();
			MainFormBase mainForm = new MainFormBase();
			mainForm.Size = new System.Drawing.Size(1000, 700);
			mainForm.AddPage(new Norletec.Instruments.Gui.PageDeviceConfig());
			mainForm.AddPage(new Norletec.Instruments.Gui.PageDeviceFiles());
			mainForm.AddPage(new Norletec.Instruments.Gui.PageDeviceScreens());
			mainForm.AddPage(new Norletec.Instruments.Gui.PageDeviceTraceListener());
			mainForm.AddPage(new Ppid.Pages.PageDevConfig());
			mainForm.AddPage(new Ppid.Pages.PageLoggingError());
			Application.Run(mainForm);
			Norletec.Program.Config.SaveFile();
		}
	}
}
