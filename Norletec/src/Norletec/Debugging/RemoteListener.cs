/*
 * Sends trace output to clients over a named pipe server. Write calls pile up text in WriteCache,
 * and each WriteLine sends that text plus its own message as timestamped lines. Exceptions are
 * written as formatted text followed by their stack trace.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;

namespace Norletec.Debugging
{
	public class RemoteListener : TraceListener
	{
		public static string PipeServerName = "NORLETEC Debugging {201953EB-5AB3-4c99-BCBE-F621958606EA}";
		
		public StreamWriter Writer { get; private set; }
		public string WriteCache { get; private set; }
		
		public RemoteListener()
		{
			// Allows up to ten server instances under the shared pipe name; the constructor does
			// not wait for a client to connect, the connection is accepted in the background.
			NamedPipeServerStream stream = new NamedPipeServerStream(PipeServerName, PipeDirection.InOut, 10, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
			stream.BeginWaitForConnection(result => { try { stream.EndWaitForConnection(result); } catch {} }, null);
			Writer = new StreamWriter(stream);
		}
		
		protected override void Dispose(bool disposing)
		{
			// Sends any text from an unfinished Write call before disposing.
			if (!String.IsNullOrEmpty(WriteCache)) {
				WriteLine(String.Empty);
			}
			if (disposing) {
				Writer.BaseStream.Dispose();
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
				base.WriteLine(obj);
			}
		}
		
		public override void Write(object obj)
		{
			if (obj is Exception) {
				Exception exc = (Exception) obj;
				WriteLine(exc.Format());
				// The stack trace stays in the cache until the next WriteLine sends it.
				Write(exc.StackTrace);
			} else {
				base.Write(obj);
			}
		}
		
		public override void Write(string message)
		{
			WriteCache += message;
		}
		
		public override void WriteLine(string message)
		{
			try {
				try {
					message = WriteCache + message;
					// Each line is written on its own, and blank lines are dropped. For example,
					// Write("a") and then WriteLine("b\r\nc") give two lines, "ab" and "c", both
					// with the same timestamp.
					string[] lines = message.Split(new [] {'\r', '\n'}, StringSplitOptions.RemoveEmptyEntries);
					
					string timestamp = DateTime.Now.FormatToDateTime();
					if (lines.Length == 0) {
						Writer.WriteLine();
					} else {
						foreach (string line in lines) {
							Writer.WriteLine(timestamp + "\t" + line);
						}
					}
					Writer.Flush();
				} catch {}
			} finally {
				// The cache is cleared even when writing fails, so failed text is lost and not
				// resent.
				WriteCache = String.Empty;
			}
		}
	}
}
