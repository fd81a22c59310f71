/*
 * Checks the characters in a string and escapes control characters for display. The checks return
 * false for null or empty text.
 */
using System;
using System.Text;

namespace System
{
	public static class StringExtension
	{
		public static bool ContainsCharacterOnly(this string text, string validchars)
		{
			if (String.IsNullOrEmpty(text)) {
				return false;
			}
			
			foreach (char c in text) {
				// Example: "123" against "0123456789" gives true, and "12a" stops at 'a' and gives
				// false.
				if (-1 == validchars.IndexOf(c)) {
					return false;
				}
			}
			
			return true;
		}
		
		public static bool ContainsNumbersOnly(this string text)
		{
			return text.ContainsCharacterOnly("0123456789");
		}
		
		public static bool ContainsAsciiOnly(this string text)
		{
			// Returns false if the text contains any characters outside the ASCII range (0x00 - 0x7f).
			
			if (String.IsNullOrEmpty(text)) {
				return false;
			}
			
			// The ASCII encoding turns every non-ASCII character into '?', so "é" comes back as
			// "?" and the comparison fails.
			byte[] bytes = Encoding.ASCII.GetBytes(text);
			string cs = Encoding.ASCII.GetString(bytes);
			return (text == cs);
		}

		
		public static string ExpandControlCharacter(this string text)
		{
			if (text == null) {
				return null;
			}
			
			// Each control character becomes a backslash and a letter, so a tab in "a\tb" becomes
			// the two characters \t.
			text = text.Replace("\n", @"\n");
			text = text.Replace("\r", @"\r");
			text = text.Replace("\t", @"\t");

			return text;
		}
	}
}
