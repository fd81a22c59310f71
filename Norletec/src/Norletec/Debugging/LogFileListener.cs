/*
 * Writes trace output to a text file under the user's Debug folder, one file per start time. Write
 * calls pile up text in _WriteCache, and each WriteLine adds its own message and writes the
 * result as timestamped lines. The file is flushed after every WriteLine.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Norletec.Debugging
{
	public class LogFileListener : TraceListener
	{
		StreamWriter _Writer;
		string _WriteCache;
		
		public LogFileListener()
		{
			string timestamp = DateTime.Now.FormatToFilenamePart();
			// The name is the executable title, then " log ", then the start time.
			string filename = Program.ExecutableFileTitle + " log " + timestamp + ".txt";
			
			string userfolder = Program.UserFolder;
			string debugfolder = Path.Combine(userfolder, "Debug");
			string path = Path.Combine(debugfolder, filename);
			
			// Creates the Debug folder only if it is missing; an existing folder is left as it is.
			Directory.CreateDirectory(debugfolder);
			
			// If a file with the same name already exists, new output is added to its end.
			_Writer = File.AppendText(path);
		}
		
		protected override void Dispose(bool disposing)
		{
			// Writes any text from an unfinished Write call before disposing.
			if (!String.IsNullOrEmpty(_WriteCache)) {
				WriteLine(String.Empty);
			}
			if (disposing) {
				_Writer.Dispose();
			}
			base.Dispose(disposing);
		}
		
		public override void WriteLine(object obj)
		{
			if (obj is Exception) {
				Exception exc = (Exception) obj;
				WriteLine(exc.Format());
				WriteLine(exc.StackTrace);
			} else {
				// Objects that are not exceptions are written as their ToString text.
				WriteLine(obj.ToString());
			}
		}
		
		public override void Write(object obj)
		{
			if (obj is Exception) {
				Exception exc = (Exception) obj;
				WriteLine(exc.Format());
				Write(exc.StackTrace);
			} else {
				Write(obj.ToString());
			}
		}
		
		public override void Write(string message)
		{
			_WriteCache += message;
		}
		
		public override void WriteLine(string message)
		{
			try {
				try {
					message = _WriteCache + message;
					// Each line is written on its own, and blank lines are dropped; all lines get
					// one shared timestamp.
					string[] lines = message.Split(new [] {'\r', '\n'}, StringSplitOptions.RemoveEmptyEntries);

					string timestamp = DateTime.Now.FormatToDateTime();
					if (lines.Length == 0) {
						_Writer.WriteLine();
					} else {
						foreach (string line in lines) {
							_Writer.WriteLine(timestamp + "\t" + line);
						}
					}
					
					_Writer.Flush();
					
				} catch {}
			} finally {
				// The cache is cleared even when writing fails, so failed text is lost and not
				// retried.
				_WriteCache = String.Empty;
			}
		}
	}
}
