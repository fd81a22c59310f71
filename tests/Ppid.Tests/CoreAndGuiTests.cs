using System;
using System.Windows.Forms;
using Norletec;
using Norletec.Gui;
using Norletec.Meas;
using Xunit;

namespace Ppid.Tests
{
	public class CoreAndGuiTests
	{
		[Fact]
		public void MainWindowShowsCaptionStatusAndAboutBox()
		{
			PageBase page = new PageBase();
			using (Window window = new Window(page)) {
				MainFormBase form = window.Form;
				Assert.Same(form, Program.MainForm);
				Assert.Equal(Program.Title + " (1.02.003)", form.Text);

				page.StatusText = "Report saved";
				Assert.NotNull(Ui.Find<Label>(form, "Report saved"));

				LinkLabel option = Ui.Find<LinkLabel>(form, l => "programinformation".Equals(l.Tag));
				string about = null;
				Ui.OnForm<AboutBox>(box => { about = box.Text + "|" + Ui.Find<Label>(box, "Version 1.02.003").Text; box.Close(); });
				Ui.Click(option);
				Assert.Equal(Program.Title + "|Version 1.02.003 (Build 00000)", about);
			}
		}

		[Fact]
		public void ConfigValuesLastAndMissingKeysKeepTheCallersValue()
		{
			XmlConfig config = new XmlConfig();
			config.LoadProgramDefault();
			string connection = "127.0.0.1:5000";
			int index = 4;
			config.Access(ReadWriteMode.Write, "lastconnection", ref connection);
			config.Access(ReadWriteMode.Write, "Ppid.Pages.PageOnlineMeas", "dataintervalindex", ref index);
			config.SaveFile();

			XmlConfig again = new XmlConfig();
			again.LoadProgramDefault();
			string read = null, missing = "default";
			int readindex = 0;
			bool flag = true;
			again.Access(ReadWriteMode.Read, "lastconnection", ref read);
			again.Access(ReadWriteMode.Read, "Ppid.Pages.PageOnlineMeas", "dataintervalindex", ref readindex);
			again.Access(ReadWriteMode.Read, "programsettings/none", ref missing);
			again.Access(ReadWriteMode.Read, "lastconnection", ref flag);
			Assert.Equal("127.0.0.1:5000", read);
			Assert.Equal(4, readindex);
			Assert.Equal("default", missing);
			Assert.True(flag);
		}

		[Fact]
		public void WorkerDialogShowsStatusAndAbortCancels()
		{
			string shown = null;
			WorkerDialog dialog = new WorkerDialog();
			dialog.Function += context => {
				context.Status = "Reading instrument";
				context.Wait(1.5);
			};
			Ui.OnForm<WorkerDialog>(d => shown = Ui.Find<Label>(d, "Reading instrument") == null ? null : "shown");
			Assert.Equal(DialogResult.OK, dialog.Run());
			Assert.Equal("shown", shown);

			WorkerDialog abortable = new WorkerDialog();
			abortable.Function += context => {
				while (true) { context.CheckCancelationPending(); System.Threading.Thread.Sleep(20); }
			};
			Ui.OnForm<WorkerDialog>(d => Ui.Find<Button>(d, "Abort").PerformClick());
			Assert.Equal(DialogResult.Cancel, abortable.Run());
		}

		class TestDialog : DialogBase
		{
			public Button Ok { get { return Button0; } }
			public Button Cancel { get { return Button1; } }
		}

		[Fact]
		public void DialogClosesWithTheResultOfItsButton()
		{
			foreach (bool ok in new[] { true, false }) {
				TestDialog dialog = new TestDialog();
				Ui.OnForm<TestDialog>(d => (ok ? d.Ok : d.Cancel).PerformClick());
				Assert.Equal(ok ? DialogResult.OK : DialogResult.Cancel, dialog.ShowDialog());
			}
		}

		[Fact]
		public void CrashDialogBuildsAndPpmFormatsWithItsSymbol()
		{
			using (Form dialog = new Norletec.Debugging.UnhandledExceptionDialog("failure", "stack"))
				Assert.Equal(Program.Title, dialog.Text);
			Assert.Equal("2.044 ppm", new MeasValue("pid", 2.044, MeasUnits.Ppm, MeasStates.Valid, "F3").Format());
			Assert.Equal("°C", MeasUnits.Celsius.Format());
		}
	}
}
