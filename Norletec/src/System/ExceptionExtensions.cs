/*
 * Turns an exception and its inner exceptions into text, starting with the outermost. Each method
 * puts a newline between entries.
 */
using System;

namespace System
{
	public static class ExceptionExtensions
	{
		public static string Format(this Exception exc)
		{
			string text = null;
			do {
				if (text != null) text += Environment.NewLine;
				// Example: an InvalidOperationException "x" that wraps an IOException "y" gives
				// four lines: the first type name, x, the second type name, y.
				text += exc.GetType().Name + Environment.NewLine;
				text += exc.Message;
				if (exc is NorletecException) text += Environment.NewLine + ((NorletecException) exc).Description;
				exc = exc.InnerException;
			} while (exc != null);
			return text;
		}
		
		public static string FormatMessage(this Exception exc)
		{
			string text = null;
			do {
				if (text != null) text += Environment.NewLine;
				text += exc.Message;
				exc = exc.InnerException;
			} while (exc != null);
			return text;
		}
		
		public static string FormatDescription(this Exception exc)
		{
			string text = null;
			do {
				// Only NorletecException entries add text, so a chain without one returns null.
				if (exc is NorletecException) {
					if (text != null) text += Environment.NewLine;
					text += ((NorletecException)exc).Description;
				}
				exc = exc.InnerException;
			} while (exc != null);
			
			return text;
		}
	}
}
