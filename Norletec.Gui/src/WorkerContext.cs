/*
 * Carries data between a WorkerDialog and the function it runs on the worker thread: the status
 * line (shown by the dialog through ReportProgress), waits that stop on Abort, and the outcome
 * (DialogResult and the exception) that the dialog hands back to its caller.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace Norletec.Gui
{
	public class WorkerContext
	{
		private readonly BackgroundWorker _Worker;
		private string _Status = String.Empty;

		public WorkerContext(BackgroundWorker worker)
		{
			_Worker = worker;
			DialogResult = DialogResult.None;
		}

		public DialogResult DialogResult { get; set; }

		public Exception Exception { get; set; }

		/// <summary>
		/// Text of the dialog's status line; a null text shows as empty.
		/// </summary>
		public string Status
		{
			get { return _Status; }
			set
			{
				_Status = value ?? String.Empty;
				_Worker.ReportProgress(-1, _Status);
			}
		}

		/// <summary>
		/// Sleeps in small steps and stops with an exception as soon as Abort was pressed.
		/// </summary>
		public void Wait(double seconds)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			CheckCancelationPending();
			while (DateTime.Now < end) {
				Thread.Sleep(50);
				CheckCancelationPending();
			}
		}

		/// <summary>
		/// Throws when Abort was pressed, so the function unwinds and the dialog ends with Cancel.
		/// </summary>
		public void CheckCancelationPending()
		{
			if (_Worker.CancellationPending)
				throw new OperationCanceledException("Aborted by the user");
		}
	}
}
