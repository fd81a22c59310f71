/*
 * Boots the Windows Forms application. It prepares rendering and culture, initializes both
 * libraries, loads the program configuration and reads program settings from it, then shows a main
 * form with eight pages. After the form closes, the settings are written back into the
 * configuration and saved. The read must therefore come before the form is shown, and the write
 * must follow Run.
 */
using System;
using Norletec;
using Norletec.Gui;
using Ppid.Pages;

namespace Ppid.ControlCenter
{
    static class Startup
    {
        /// <summary>Main()</summary>
        [STAThread]
        static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            // Das gesamte Programm soll mit Dezimalpunkt und nicht Dezimalkomma statt dem gesetzten Länderstandard rechnen
            System.Windows.Forms.Application.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;

            Norletec.Common.Library.Initialize();
            Norletec.Gui.Library.Initialize();

            Norletec.Program.Config.LoadProgramDefault();
            Norletec.Program.DisbributorName = "Northwind Sensors";
            Norletec.Program.DistributorUrl = "www.northwind-sensors.example/products/ppid";
            // Settings are read only after LoadProgramDefault has filled the configuration.
            ProgramSettings.OnConfig(Norletec.Program.Config, ReadWriteMode.Read);

            MainFormBase mainForm = new MainFormBase();
            mainForm.Size = new System.Drawing.Size(1000, 700);
            mainForm.AddPage(new PageSettings());
            mainForm.AddPage(new PageUserResponseList());
            mainForm.AddPage(new PageLoggingDataAuto());
            mainForm.AddPage(new PageLoggingDataManual());
            mainForm.AddPage(new PageLoggingAlarm());
            mainForm.AddPage(new PageLoggingEvent());
            mainForm.AddPage(new PageOnlineMeas());
            mainForm.AddPage(new PageProgramSettings());

            // Run blocks here until the main form is closed.
            System.Windows.Forms.Application.Run(mainForm);

            // This runs only after Run returns, so settings changed during the session reach the
            // configuration before SaveFile writes it.
            ProgramSettings.OnConfig(Norletec.Program.Config, ReadWriteMode.Write);
            Norletec.Program.Config.SaveFile();
        }
    }
}
