using System;

namespace Norletec.Meas {
    /// <summary>
    /// A static class, containing functions which are useful in various
    /// contexts, where you want to limit your values, or
    /// check if they are within certain limits.
    /// </summary>
    public static class Limit {
        #region IsIncluded Methods

        /// <summary>
        /// Indicates whether a specified value is within the specified range.
        /// </summary>
        /// <param name="value">The value to check.</param>
        /// <param name="minimum">Specifies the lower boundary.</param>
        /// <param name="maximum">Specifies the upper boundary.</param>
        /// <returns>
        /// true if <paramref name="value"/> is greater than or equal to <paramref name="minimum"/>
        /// and less than or equal to <paramref name="maximum"/>, otherwise, false.
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Thrown when <paramref name="minimum"/> is
        /// greater than <paramref name="maximum"/>.
        /// </exception>
        /// <example>
        /// This example demonstrates how to use this method.
        /// <code>
        /// int minimum = 7;
        /// int maximum = 21;
        /// int value = 42;
        /// if (Limit.IsIncluded(value, minimum, maximum)) {
        ///     Console.WriteLine("{0} is within the range of {1} to {2}.", value, minimum, maximum);
        /// } else {
        ///     Console.WriteLine("{0} is outside the range of {1} to {2}.", value, minimum, maximum);
        /// }
        ///
        /// // The example displays the following output:
        /// //      42 is outside the range of 7 to 21.
        /// </code>
        /// </example>
        public static bool IsIncluded(byte value, byte minimum, byte maximum) {
            if (minimum > maximum) { ThrowMinMaxFailureException(); }
            if (minimum > value) { return false; }
            if (maximum < value) { return false; }
            return true;
        }

        /// <summary>
        /// Indicates whether a specified value is within the specified range.
        /// </summary>
        /// <param name="value">The value to check.</param>
        /// <param name="minimum">Specifies the lower boundary.</param>
        /// <param name="maximum">Specifies the upper boundary.</param>
        /// <returns>
        /// true if <paramref name="value"/> is greater than or equal to <paramref name="minimum"/>
        /// and less than or equal to <paramref name="maximum"/>, otherwise, false.
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Thrown when <paramref name="minimum"/> is
        /// greater than <paramref name="maximum"/>.
        /// </exception>
        public static bool IsIncluded(int value, int minimum, int maximum) {
            if (minimum > maximum) { ThrowMinMaxFailureException(); }
            if (minimum > value) { return false; }
            if (maximum < value) { return false; }
            return true;
        }

        /// <summary>
        /// Indicates whether a specified value is within the specified range.
        /// </summary>
        /// <param name="value">The value to check.</param>
        /// <param name="minimum">Specifies the lower boundary.</param>
        /// <param name="maximum">Specifies the upper boundary.</param>
        /// <returns>
        /// true if <paramref name="value"/> is greater than or equal to <paramref name="minimum"/>
        /// and less than or equal to <paramref name="maximum"/>, otherwise, false.
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Thrown when <paramref name="minimum"/> is
        /// greater than <paramref name="maximum"/>.
        /// </exception>
        public static bool IsIncluded(short value, short minimum, short maximum) {
            if (minimum > maximum) { ThrowMinMaxFailureException(); }
            if (minimum > value) { return false; }
            if (maximum < value) { return false; }
            return true;
        }

        /// <summary>
        /// Indicates whether a specified value is within the specified range.
        /// </summary>
        /// <param name="value">The value to check.</param>
        /// <param name="minimum">Specifies the lower boundary.</param>
        /// <param name="maximum">Specifies the upper boundary.</param>
        /// <returns>
        /// true if <paramref name="value"/> is greater than or equal to <paramref name="minimum"/>
        /// and less than or equal to <paramref name="maximum"/>, otherwise, false.
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Thrown when <paramref name="minimum"/> is
        /// greater than <paramref name="maximum"/>.
        /// </exception>
        public static bool IsIncluded(ushort value, ushort minimum, ushort maximum) {
            if (minimum > maximum) { ThrowMinMaxFailureException(); }
            if (minimum > value) { return false; }
            if (maximum < value) { return false; }
            return true;
        }

        /// <summary>
        /// Indicates whether a specified value is within the specified range.
        /// </summary>
        /// <param name="value">The value to check.</param>
        /// <param name="minimum">Specifies the lower boundary.</param>
        /// <param name="maximum">Specifies the upper boundary.</param>
        /// <returns>
        /// true if <paramref name="value"/> is greater than or equal to <paramref name="minimum"/>
        /// and less than or equal to <paramref name="maximum"/>, otherwise, false.
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Thrown when <paramref name="minimum"/> is
        /// greater than <paramref name="maximum"/>.
        /// </exception>
        public static bool IsIncluded(uint value, uint minimum, uint maximum) {
            if (minimum > maximum) { ThrowMinMaxFailureException(); }
            if (minimum > value) { return false; }
            if (maximum < value) { return false; }
            return true;
        }

        /// <summary>
        /// Indicates whether a specified value is within the specified range.
        /// </summary>
        /// <param name="value">The value to check.</param>
        /// <param name="minimum">Specifies the lower boundary.</param>
        /// <param name="maximum">Specifies the upper boundary.</param>
        /// <returns>
        /// true if <paramref name="value"/> is greater than or equal to <paramref name="minimum"/>
        /// and less than or equal to <paramref name="maximum"/>, otherwise, false.
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Thrown when <paramref name="minimum"/> is
        /// greater than <paramref name="maximum"/>.
        /// </exception>
        public static bool IsIncluded(long value, long minimum, long maximum) {
            if (minimum > maximum) { ThrowMinMaxFailureException(); }
            if (minimum > value) { return false; }
            if (maximum < value) { return false; }
            return true;
        }

        /// <summary>
        /// Indicates whether a specified value is within the specified range.
        /// </summary>
        /// <param name="value">The value to check.</param>
        /// <param name="minimum">Specifies the lower boundary.</param>
        /// <param name="maximum">Specifies the upper boundary.</param>
        /// <returns>
        /// true if <paramref name="value"/> is greater than or equal to <paramref name="minimum"/>
        /// and less than or equal to <paramref name="maximum"/>, otherwise, false.
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Thrown when <paramref name="minimum"/> is
        /// greater than <paramref name="maximum"/>.
        /// </exception>
        public static bool IsIncluded(ulong value, ulong minimum, ulong maximum) {
            if (minimum > maximum) { ThrowMinMaxFailureException(); }
            if (minimum > value) { return false; }
            if (maximum < value) { return false; }
            return true;
        }

        /// <summary>
        /// Indicates whether a specified value is within the specified range.
        /// </summary>
        /// <param name="value">The value to check.</param>
        /// <param name="minimum">Specifies the lower boundary.</param>
        /// <param name="maximum">Specifies the upper boundary.</param>
        /// <returns>
        /// true if <paramref name="value"/> is greater than or equal to <paramref name="minimum"/>
        /// and less than or equal to <paramref name="maximum"/>, otherwise, false.
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Thrown when <paramref name="minimum"/> is
        /// greater than <paramref name="maximum"/>.
        /// </exception>
        public static bool IsIncluded(float value, float minimum, float maximum) {
            if (minimum > maximum) { ThrowMinMaxFailureException(); }
            if (minimum > value) { return false; }
            if (maximum < value) { return false; }
            return true;
        }

        /// <summary>
        /// Indicates whether a specified value is within the specified range.
        /// </summary>
        /// <param name="value">The value to check.</param>
        /// <param name="minimum">Specifies the lower boundary.</param>
        /// <param name="maximum">Specifies the upper boundary.</param>
        /// <returns>
        /// true if <paramref name="value"/> is greater than or equal to <paramref name="minimum"/>
        /// and less than or equal to <paramref name="maximum"/>, otherwise, false.
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Thrown when <paramref name="minimum"/> is
        /// greater than <paramref name="maximum"/>.
        /// </exception>
        public static bool IsIncluded(double value, double minimum, double maximum) {
            if (minimum > maximum) { ThrowMinMaxFailureException(); }
            if (minimum > value) { return false; }
            if (maximum < value) { return false; }
            return true;
        }

        #endregion IsIncluded Methods

        #region LimitValue Methods

        /// <summary>
        /// Creates a new <see cref="string"/> by truncating the specified <paramref name="value"/>
        /// to the specified <paramref name="length"/>.
        /// </summary>
        /// <param name="value">The string to truncate.</param>
        /// <param name="length">The maximum number of characters.</param>
        /// <returns>
        /// A <see cref="string"/> that is equivalent to <paramref name="value"/>,
        /// truncated to <paramref name="length"/> characters.
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Thrown when <paramref name="length"/> is
        /// less than 0.
        /// </exception>
        /// <example>
        /// This example demonstrates how to use this method.
        /// <code>
        /// string truncate = "Note";
        /// string verboseString = "This note is verbose.";
        /// Console.WriteLine("Long: {0}", Limit.LimitValue(verboseString, 13));
        /// Console.WriteLine("Short: {0}", Limit.LimitValue(truncate, 13));
        ///
        /// // The example displays the following output:
        /// //      Long: This note is
        /// //      Short: Note
        /// </code>
        /// </example>
        public static string LimitValue(string value, int length) {
            if (0 > length) { throw new ArgumentOutOfRangeException("length"); }
            if (null == value) { return null; }
            if (length >= value.Length) { return value; }
            return value.Substring(0, length);
        }

        public static byte LimitValue(byte value, byte minimum, byte maximum) {
            if (minimum > maximum) { ThrowMinMaxFailureException(); }
            if (minimum > value) { return minimum; }
            if (maximum < value) { return maximum; }
            return value;
        }

        public static short LimitValue(short value, short minimum, short maximum) {
            if (minimum > maximum) { ThrowMinMaxFailureException(); }
            if (minimum > value) { return minimum; }
            if (maximum < value) { return maximum; }
            return value;
        }

        public static ushort LimitValue(ushort value, ushort minimum, ushort maximum) {
            if (minimum > maximum) { ThrowMinMaxFailureException(); }
            if (minimum > value) { return minimum; }
            if (maximum < value) { return maximum; }
            return value;
        }

        public static int LimitValue(int value, int minimum, int maximum) {
            if (minimum > maximum) { ThrowMinMaxFailureException(); }
            if (minimum > value) { return minimum; }
            if (maximum < value) { return maximum; }
            return value;
        }

        public static uint LimitValue(uint value, uint minimum, uint maximum) {
            if (minimum > maximum) { ThrowMinMaxFailureException(); }
            if (minimum > value) { return minimum; }
            if (maximum < value) { return maximum; }
            return value;
        }

        public static long LimitValue(long value, long minimum, long maximum) {
            if (minimum > maximum) { ThrowMinMaxFailureException(); }
            if (minimum > value) { return minimum; }
            if (maximum < value) { return maximum; }
            return value;
        }

        public static ulong LimitValue(ulong value, ulong minimum, ulong maximum) {
            if (minimum > maximum) { ThrowMinMaxFailureException(); }
            if (minimum > value) { return minimum; }
            if (maximum < value) { return maximum; }
            return value;
        }

        public static float LimitValue(float value, float minimum, float maximum) {
            if (minimum > maximum) { ThrowMinMaxFailureException(); }
            if (minimum > value) { return minimum; }
            if (maximum < value) { return maximum; }
            return value;
        }

        public static double LimitValue(double value, double minimum, double maximum) {
            if (minimum > maximum) { ThrowMinMaxFailureException(); }
            if (minimum > value) { return minimum; }
            if (maximum < value) { return maximum; }
            return value;
        }

        #endregion LimitValue Methods

        #region Internal Methods

        private static void ThrowMinMaxFailureException() {
            string message = "'maximum' must be greater or equal than 'minimum'";
            throw new ArgumentOutOfRangeException("maximum", message);
        }

        #endregion Internal Methods

    }
}
