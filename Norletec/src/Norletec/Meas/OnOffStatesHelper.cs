/*
 * Converts OnOffStates between device text and enum values. Parsing ignores case, and device text
 * is the lowercase enum name. Format gets display text from Resource.LoadString, passing the name
 * as the second argument.
 */
using System;

namespace Norletec.Meas
{
	public static class OnOffStatesHelper
	{
		public static OnOffStates ParseDevice(string text)
		{
			// Throws for null, empty or unknown text.
			return (OnOffStates) Enum.Parse(typeof(OnOffStates), text, true);
		}
		
		public static bool TryParseDevice(string text, ref OnOffStates value)
		{
			try	{
				value = ParseDevice(text);
				return true;
			} catch {
				// On failure, value keeps whatever it held before the call.
				return false;
			}
		}
		
		public static string FormatDevice(this OnOffStates value)
		{
			return value.ToString().ToLower();
		}
		
		public static string Format(this OnOffStates value)
		{
			return Resource.LoadString(value, value.ToString());
		}
	}
}
