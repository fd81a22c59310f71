using System;

namespace System
{
    /// <summary>
    /// Extensions for number types like integer, float, ...
    /// </summary>
    public static class NumberExtensions
    {
        /// <summary>
        /// Returns the string representation valid for all devices.
        /// </summary>
        /// <param name="value">Value to convert as text.</param>
        /// <returns>String representation of the value.</returns>
        public static string ToDeviceString(this Int32 value)
        {
            // Convert to text
            return value.ToString();
        }

        /// <inheritdoc cref="ToDeviceString(int)" />
        public static string ToDeviceString(this Single value)
        {
            // Invariant text conversion with 3 digits after the decimal point
            System.Globalization.NumberFormatInfo nfi =
                System.Globalization.NumberFormatInfo.InvariantInfo;
            return value.ToString("F3", nfi);
        }

        /// <inheritdoc cref="ToDeviceString(float)" />
        public static string ToDeviceString(this Single value, string format)
        {
            // Invariant text conversion with the given format
            System.Globalization.NumberFormatInfo nfi =
                System.Globalization.NumberFormatInfo.InvariantInfo;
            return value.ToString(format, nfi);
        }

        /// <inheritdoc cref="ToDeviceString(float)" />
        public static string ToDeviceString(this Double value)
        {
            // Invariant text conversion with 3 digits after the decimal point
            System.Globalization.NumberFormatInfo nfi =
                System.Globalization.NumberFormatInfo.InvariantInfo;
            return value.ToString("F3", nfi);
        }

        /// <inheritdoc cref="ToDeviceString(float)" />
        public static string ToDeviceString(this Double value, string format)
        {
            // Invariant text conversion with the given format
            System.Globalization.NumberFormatInfo nfi =
                System.Globalization.NumberFormatInfo.InvariantInfo;
            return value.ToString(format, nfi);
        }
    }
}
