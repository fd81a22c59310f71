/*
 * Runs a caller-supplied function on a BackgroundWorker while a modal dialog shows a message, a
 * status line and a progress bar, then returns a DialogResult once the work ends. Run checks that
 * Function is set and opens the dialog modally. OnLoad starts the worker, DoWork invokes Function
 * with the shared Context, and RunWorkerCompleted closes the dialog so that ShowDialog returns.
 * The outcome travels back through Context: OK when Function returns without a result, Cancel when
 * it throws after Abort was pressed, and otherwise Abort plus the stored exception, which Run
 * rethrows on the caller's thread.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Norletec.Gui {

	/// <summary>
	/// Background worker dialog.
	/// Usefull when executing a task, longer than a few seconds, where it is essential not to lock up the program.
	/// Attach an execute handler to <see cref="Function"/> then call <see cref="Run"/>. 
	/// Child Windows forms will also get disabled when the worker is running.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public partial class WorkerDialog : Form {

		/// <summary>
		/// Signature of the work function; it receives the same Context instance for the whole life
		/// of this dialog.
		/// </summary>
		public delegate void FunctionHandler(WorkerContext context);

		public WorkerDialog() {
			InitializeComponent();
			// Context is created once, with this dialog's worker, and is the only channel through
			// which the worker thread hands back its result and exception.
			this.Context = new WorkerContext(this._Worker);
			this.Text = Program.Title;

			this._PictureBox.Image = Resource.LoadImage(this, "Image.png");
			_MessageLabel.Text = "Running background operation";
		}

		/// <summary>
		/// Event invoked on worker thread, inside <see cref="Run"/>. Apply your work here. 
		/// Avoid changing visual controls - or use CrossThreaded.
		/// </summary>
		public event FunctionHandler Function;

		/// <summary>
		/// Worker information.
		/// </summary>
		public WorkerContext Context { get; private set; }

		/// <summary>
		/// The message to be displayed, warning the user what is currently being executed
		/// </summary>
		public string Message {
			get { return _MessageLabel.Text; }
			set { _MessageLabel.Text = value; }
		}


		/// <summary>
		/// Show this and run background worker.
		/// </summary>
		public DialogResult Run() {
			// A null owner makes the other overload fall back to Program.MainForm.
			return Run(null);
		}

		/// <summary>
		/// Show this and run background worker.
		/// </summary>
		/// <exception cref="Exception">Throws exceptions that occured on the worker thread, on this thread.</exception>
		public DialogResult Run(IWin32Window owner) {
			try {
				// the owner window, typically the mainform, is used when the dialog is modal.
				// it is modal because the dialogresult is returned synchronously. and that 
				// requires "Abort" to wait until a DialogResult is availible.
				// Worker.RunWorkerAsync will return as soon as possible, but that is not what we want
				if (owner == null)
					owner = Program.MainForm;

				// Checked before the dialog opens, so a missing handler throws on the caller's
				// thread without the window ever being shown.
				if (Function == null) {
					string mess = "No execution function specified";
					throw new NorletecException(mess);
				}

				// run
				this.ShowDialog(owner);


				// throw exceptions that occured on the background thread. 
				// We must do this, otherwise a program specific (Program.Exception) exception handler would not be used
				if (Context.Exception != null)
					throw Context.Exception;

				// ShowDialog has returned by now, so the form's own DialogResult is overwritten
				// with the one the worker recorded in Context.
				this.DialogResult = Context.DialogResult;
				return Context.DialogResult;
			}
			finally {
				// make sure all of the working thread's form stuff, disposed.
				// otherwise they could throw exceptions later.

				GC.WaitForPendingFinalizers();
			}

		}

		#region - Form -

		/// <summary>
		/// The worker starts only here, while the modal loop loads the form, so its completion
		/// event always finds a dialog to close; because RunWorkerAsync is called on the UI thread,
		/// ProgressChanged and RunWorkerCompleted are raised back on this thread.
		/// </summary>
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);

			// start
			_Worker.RunWorkerAsync();
		}

		#endregion



		#region - Worker events -

		/// <summary>
		/// Doing the real work
		/// </summary>
		private void _Worker_DoWork(object sender, DoWorkEventArgs e) {
			// the working thread

			try {

				// invoke and get result, because the logic is defined elsewhere (Function)
				_Worker.ReportProgress(-1, String.Empty);
				// Runs on the worker thread; the report of -1 just before it switches the bar to
				// marquee with an empty status until Function reports its own progress.
				Function(Context);

				// Function(Context) completed without setting a result
				if (Context.DialogResult == DialogResult.None)
					Context.DialogResult = DialogResult.OK;

			}
			catch (Exception ex) {
				// if user aborted WorkerAbortDialogResult.Cancel is set in _Progress()
				if (_Worker.CancellationPending)
					Context.DialogResult = DialogResult.Cancel;

				// an error in the Function(Context)
				else {
					// Any exception that was not preceded by an Abort click is kept for Run to
					// rethrow after the dialog closes.
					Context.DialogResult = DialogResult.Abort;
					Context.Exception = ex;
				}
			}
		}

		/// <summary>
		/// Show progress
		/// </summary>
		private void _Worker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
			// the forms thread

			// form is closing, ignore events
			try {
				// Once Abort has been pressed, later reports are dropped so that the aborting text
				// and marquee stay on screen.
				if (_Worker.CancellationPending)
					return;

				// UserState is the object passed to ReportProgress; a report without one keeps the
				// status text and only moves the bar.
				if (e.UserState != null)
					_StatusLabel.Text = e.UserState.ToString();

				// Example: ReportProgress(40, "Copying") shows Copying with a block bar at 40 of
				// 100, while ReportProgress(-1, "Waiting") shows a marquee and does not use the
				// value.
				int percent = e.ProgressPercentage;

				// set style - if negative, ignore value
				if (0 > percent)
					this._ProgressBar.Style = ProgressBarStyle.Marquee;

				else {

					if (0 > percent)
						percent = 0;
					if (100 < percent)
						percent = 100;

					this._ProgressBar.Style = ProgressBarStyle.Blocks;

					this._ProgressBar.Minimum = 0;
					this._ProgressBar.Maximum = 100;
					this._ProgressBar.Value = percent;
				}
			}
			catch (Exception ex) {
				MessageBox.Development(ex);
			}
		}

		/// <summary>
		/// Always called on forms thread
		/// </summary>
		private void _Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			try {
				// Closing ends ShowDialog, which lets Run continue with the result the worker left
				// in Context.
				this.Close();
			}
			catch (Exception ex) {
				MessageBox.Development(ex);
			}
		}
		#endregion

		#region - Events -

		private void _AbortButton_Click(object sender, EventArgs e) {
			_StatusLabel.Text = "Aborting process ...";
			this._ProgressBar.Style = ProgressBarStyle.Marquee;

			// CancelAsync only sets CancellationPending; the work stops only if Function checks
			// that flag or throws, and if Function returns normally the result is still OK.
			_Worker.CancelAsync();
		}
		#endregion


	}
}
