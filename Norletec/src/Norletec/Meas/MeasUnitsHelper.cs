/*
 * Converts MeasUnits between device text and enum values. Null or empty text means None, and
 * parsing ignores case. Device text is the lowercase name, and Format gets display text through
 * Resource.LoadString.
 */
using System;

namespace Norletec.Meas
{
	public static class MeasUnitsHelper
	{
		public static MeasUnits ParseDevice(string text)
		{
			// Empty text gives None and does not throw, so TryParseDevice returns true for it.
			if (String.IsNullOrEmpty(text)) return MeasUnits.None;
			return (MeasUnits) Enum.Parse(typeof(MeasUnits), text, true);
		}
		
		public static bool TryParseDevice(string text, ref MeasUnits value)
		{
			try	{
				value = ParseDevice(text);
				return true;
			} catch {
				// On failure, value keeps whatever it held before the call.
				return false;
			}
		}
		
		public static string FormatDevice(this MeasUnits value)
		{
			return value.ToString().ToLower();
		}
		
		public static string Format(this MeasUnits value)
		{
			return Resource.LoadString(value, value.ToString());
		}
	}
}
