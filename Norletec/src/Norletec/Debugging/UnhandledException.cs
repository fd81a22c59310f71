/*
 * Handles unhandled exceptions for the whole program. In the "Console" configuration it prints the
 * error in colour; otherwise it shows the crash dialog. It then ends the process with exit code 1.
 */
using System;

namespace Norletec.Debugging
{
	static class UnhandledException
	{
		public static void Handler(object sender, UnhandledExceptionEventArgs e)
		{
			string newline = Environment.NewLine;
			string message = "An unhandled exception was detected" + newline + newline;
			string stack = null;
			
			// A thrown object that is not an Exception keeps the generic message and a null stack.
			if (e.ExceptionObject is Exception) {
				Exception exception = (Exception) e.ExceptionObject;
				message = exception.Format();
				stack = exception.StackTrace;
			}
			
			// It's nice to use a dialog, but this doesn't work in the command-line application
			if (Program.Configuration == "Console") {
				
				// Saves the current colour so it can be restored after the red and yellow output.
				ConsoleColor color = Console.ForegroundColor;
				
				Console.ForegroundColor = ConsoleColor.Red;
				Console.WriteLine("--------- Application crashed ---------");
				
				Console.WriteLine(message);

				Console.ForegroundColor = ConsoleColor.Yellow;
				Console.WriteLine(stack);
				
				Console.ForegroundColor = color;

			} else {
				UnhandledExceptionDialog dialog = new UnhandledExceptionDialog(message, stack);
				// ShowDialog blocks until the user closes the dialog, so the exit below runs
				// afterwards.
				dialog.ShowDialog();
			}

			// We need to terminate the entire application since an unhandled exception kills only the current thread.
			Environment.Exit(1);
		}
	}
}
