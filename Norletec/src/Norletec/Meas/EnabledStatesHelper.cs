/*
 * Converts EnabledStates between device text and enum values. Parsing ignores case, and device
 * text is the lowercase enum name. Format gets display text from Resource.LoadString, passing the
 * name as the second argument.
 */
using System;

namespace Norletec.Meas
{
	public static class EnabledStatesHelper
	{
		public static EnabledStates ParseDevice(string text)
		{
			// Throws for null, empty or unknown text.
			return (EnabledStates) Enum.Parse(typeof(EnabledStates), text, true);
		}
		
		public static bool TryParseDevice(string text, ref EnabledStates value)
		{
			try	{
				value = ParseDevice(text);
				return true;
			} catch {
				// On failure, value keeps whatever it held before the call.
				return false;
			}
		}
		
		public static string FormatDevice(this EnabledStates value)
		{
			return value.ToString().ToLower();
		}
		
		public static string Format(this EnabledStates value)
		{
			return Resource.LoadString(value, value.ToString());
		}
	}
}
