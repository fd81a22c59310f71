/*
 * xUnit tests that open real forms and check what they show: the main window caption, status text
 * and about box, the worker dialog's status, size, abort and progress, idle calls stopping once a
 * page is disposed, and the crash dialog's width.
 */
using System;
using System.Windows.Forms;
using Norletec;
using Norletec.Gui;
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
				// Registered before the click that opens the about box; it records the caption and
				// the version label's full text, which the assert expects to carry the build
				// number, and then closes the box.
				Ui.OnForm<AboutBox>(box => { about = box.Text + "|" + Ui.Find<Label>(box, "Version 1.02.003").Text; box.Close(); });
				Ui.Click(option);
				Assert.Equal(Program.Title + "|Version 1.02.003 (Build 00000)", about);
			}
		}

		[Fact]
		public void WorkerDialogShowsStatusAndAbortCancels()
		{
			string shown = null;
			Ui.RunOnThisThread();
			WorkerDialog dialog = new WorkerDialog();
			dialog.Function += context => {
				context.Status = "Reading instrument";
				context.Wait(1.5);
			};
			// Records "shown" only if the status label is present and the client area is at least
			// 394 pixels wide.
			Ui.OnForm<WorkerDialog>(d => shown = Ui.Find<Label>(d, "Reading instrument") == null || d.ClientSize.Width < 394 ? null : "shown");
			Assert.Equal(DialogResult.OK, dialog.Run());
			Assert.Equal("shown", shown);

			WorkerDialog abortable = new WorkerDialog();
			abortable.Function += context => {
				while (true) { context.CheckCancelationPending(); System.Threading.Thread.Sleep(20); }
			};
			Ui.OnForm<WorkerDialog>(d => Ui.Find<Button>(d, "Abort").PerformClick());
			Assert.Equal(DialogResult.Cancel, abortable.Run());

			WorkerDialog percent = new WorkerDialog();
			percent.Function += context => {
				context.Status = "Reading logs";
				((System.ComponentModel.BackgroundWorker) Ui.Field(percent, "_Worker")).ReportProgress(40);
				context.Wait(0.5);
			};
			percent.Run();
			ProgressBar bar = (ProgressBar) Ui.Field(percent, "_ProgressBar");
			Assert.Equal(ProgressBarStyle.Blocks, bar.Style);
			Assert.Equal(40, bar.Value);
			Assert.Equal("Reading logs", Ui.Text(percent, "_StatusLabel"));
		}

		class IdleCountingPage : PageBase
		{
			public int Idles;
			protected override void OnIdle() { Idles++; }
		}

		[Fact]
		public void DisposedPageStopsItsIdleWork()
		{
			IdleCountingPage page = new IdleCountingPage();
			Ui.Pump(50);
			Assert.NotEqual(0, page.Idles);
			page.Dispose();
			// Reset after disposal, so any idle call during the second pump fails the test.
			page.Idles = 0;
			Ui.Pump(50);
			Assert.Equal(0, page.Idles);
		}

		[Fact]
		public void CrashDialogShowsAtItsDesignedSize()
		{
			using (Form dialog = new Norletec.Debugging.UnhandledExceptionDialog("failure", "stack")) {
				dialog.Show();
				Ui.Pump(100);
				Assert.True(dialog.ClientSize.Width >= 444, "width " + dialog.ClientSize.Width);
			}
		}
	}
}
