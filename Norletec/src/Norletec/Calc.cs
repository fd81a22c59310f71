using System;

namespace Norletec
{
    /// <summary>
    /// Static methods and related stuff for calculations.
    /// </summary>
    public static class Calc
	{
        #region Comparison

        /// <summary>
        /// Checks whether a value is inside a defined range.
        /// </summary>
        /// <param name="value">Value to check.</param>
        /// <param name="min">Minimum bounding.</param>
        /// <param name="max">Maximum bounding.</param>
        /// <returns><c>true</c> means value is inside the range.</returns>
        public static bool IsInside(char value, char min, char max)
        {
            return (value > min) & (value < max);
        }

        /// <inheritdoc cref="IsInside(char, char, char)" />
        public static bool IsInside(byte value, byte min, byte max)
        {
            return (value > min) & (value < max);
        }

        /// <inheritdoc cref="IsInside(char, char, char)" />
        public static bool IsInside(short value, short min, short max)
        {
            return (value > min) & (value < max);
        }

        /// <inheritdoc cref="IsInside(char, char, char)" />
        public static bool IsInside(ushort value, ushort min, ushort max)
        {
            return (value > min) & (value < max);
        }

        /// <inheritdoc cref="IsInside(char, char, char)" />
        public static bool IsInside(int value, int min, int max)
        {
            return (value > min) & (value < max);
        }

        /// <inheritdoc cref="IsInside(char, char, char)" />
        public static bool IsInside(uint value, uint min, uint max)
        {
            return (value > min) & (value < max);
        }

        /// <inheritdoc cref="IsInside(char, char, char)" />
        public static bool IsInside(float value, float min, float max)
        {
            return (value > min) & (value < max);
        }

        /// <inheritdoc cref="IsInside(char, char, char)" />
        public static bool IsInside(double value, double min, double max)
        {
            return (value > min) & (value < max);
        }

        /// <summary>
        /// This class defines a table to look up.
        /// </summary>
        public class LookupTable
        {
            // Vars
            private float[] _XColumn;
            private float[] _YColumn;
            int _Count;

            /// <summary>
            /// Default class constructor.
            /// </summary>
            /// <param name="capacity"></param>
            public LookupTable(int capacity)
            {
                // Create table
                _XColumn = new float[capacity];
                _YColumn = new float[capacity];
            }

            /// <summary>
            /// Default class constructor.
            /// </summary>
            public LookupTable()
                : this(10)
            { }

            /// <summary>
            /// Returns the count of items in the table.
            /// </summary>
            public int Count
            {
                get
                {
                    return _Count;
                }                
            }

            /// <summary>
            /// Adds an item to the table.
            /// </summary>
            /// <param name="xvalue">X-Value</param>
            /// <param name="yvalue">Y-Value</param>
            public void Add(float xvalue, float yvalue)
            {
                // More space needed?
                if (_Count >= _XColumn.Length)
                {
                    int newsize = _XColumn.Length + 10;
                    float[] newXColumn = new float[newsize];
                    Array.Copy(_XColumn, newXColumn, _Count);
                    _XColumn = newXColumn;
                    float[] newYColumn = new float[newsize];
                    Array.Copy(_YColumn, newYColumn, _Count);
                    _YColumn = newYColumn;
                }

                _XColumn[_Count] = xvalue;
                _YColumn[_Count] = yvalue;
                _Count++;
            }

            /// <summary>
            /// Returns the value for the Y column for the given X value.
            /// </summary>
            /// <param name="xvalue">X value.</param>
            /// <returns>Y value fitting to the X value.</returns>
            public float LookupYFromX(float xvalue)
            {
                string errMsg;

                // Enough data available?
                if (2 > Count)
                {
                    errMsg = "Lookup table has not enough items (at least min. 2 items required).";
                    throw new Exception(errMsg);
                }

                // Check for the lower boundary
                if (xvalue <= _XColumn[0])
                {
                    // Return the first value of the Y column
                    return _YColumn[0];
                }

                // Check for the upper boundary
                if (xvalue >= _XColumn[_Count - 1])
                {
                    // Return the last value of the Y column
                    return _YColumn[_Count - 1];
                }

                // Search for the two neighboring items to make interpolation
                int neighIndex;
                for (neighIndex = 1; neighIndex <= _Count - 2; neighIndex++)
                {
                    if (xvalue < _XColumn[neighIndex])
                        break;
                }

                // Prepare for interpolation
                float x0 = _XColumn[neighIndex - 1];
                float x1 = _XColumn[neighIndex];
                float y0 = _YColumn[neighIndex - 1];
                float y1 = _YColumn[neighIndex];

                // Interpolate the value and return!
                return Calc.Interpolate(xvalue, x0, x1, y0, y1);
            }

            /// <summary>
            /// Returns the value for the X column for the given Y value.
            /// </summary>
            /// <param name="yvalue">Y value.</param>
            /// <returns>X value fitting to the Y value.</returns>
            public float LookupXFromY(float yvalue)
            {
                string errMsg;

                // Enough items in table?
                if (2 > Count)
                {
                    errMsg = "Lookup table has not enough items (at least min. 2 items required).";
                    throw new Exception(errMsg);
                }

                // Check for the lower boundary
                if (yvalue <= _YColumn[0])
                {
                    // Return the first value of the X column
                    return _XColumn[0];
                }

                // Check for the upper boundary
                if (yvalue >= _YColumn[_Count - 1])
                {
                    // Return the last value of the X column
                    return _XColumn[_Count - 1];
                }

                // Search for the two neighboring items to make interpolation
                int neighIndex;
                for (neighIndex = 1; neighIndex <= _Count - 2; neighIndex++)
                {
                    // Boundary index1 is in the specified range?
                    if (yvalue < _YColumn[neighIndex])
                        break;
                }

                // Prepare for interpolation
                float x0 = _XColumn[neighIndex - 1];
                float x1 = _XColumn[neighIndex];
                float y0 = _YColumn[neighIndex - 1];
                float y1 = _YColumn[neighIndex];

                // Interpolate the value and return!
                return Calc.Interpolate(yvalue, y0, y1, x0, x1);
            }
        }
        #endregion

        #region Interpolation

        /// <summary>
        /// Interpolates a point's value to a linear line.
        /// </summary>
        /// <param name="x">X value</param>
        /// <param name="x0">X0 base anchor.</param>
        /// <param name="x1">X1 target anchor.</param>
        /// <param name="y0">Y0 base anchor</param>
        /// <param name="y1">Y1 target anchor</param>
        /// <returns>Calculated y value due the x being between x0 and x1 (interpolated).</returns>
        public static float Interpolate(float x, float x0, float x1, float y0, float y1)
        {
            try
            {
                return y0 + (x - x0) * (y1 - y0) / (x1 - x0);
            }
            catch { return 0; }
        }

        /// <inheritdoc cref="Interpolate(float, float, float, float, float)" />
        public static float InterpolateAndLimit(float x, float x0, float x1, float y0, float y1)
        {
            try
            {
                float value = y0 + (x - x0) * (y1 - y0) / (x1 - x0);
                return Limit(value, Math.Min(y0, y1), Math.Max(y0, y1));
            }
            catch { return 0; }
        }

        /// <inheritdoc cref="Interpolate(float, float, float, float, float)" />
        public static double Interpolate(double x, double x0, double x1, double y0, double y1)
        {
            try
            {
                return y0 + (x - x0) * (y1 - y0) / (x1 - x0);
            }
            catch { return 0; }
        }

        /// <inheritdoc cref="Interpolate(float, float, float, float, float)" />
        public static double InterpolateAndLimit(double x, double x0, double x1, double y0, double y1)
        {
            try
            {
                double value = y0 + (x - x0) * (y1 - y0) / (x1 - x0);
                return Limit(value, Math.Min(y0, y1), Math.Max(y0, y1));
            }
            catch { return 0; }
        }
        #endregion

        #region Limit

        /// <summary>
        /// Limits a value to a given maximum or minimum.
        /// </summary>
        /// <param name="value">Value to be limited</param>
        /// <param name="min">Required minimum value.</param>
        /// <param name="max">Required maximum value.</param>
        /// <returns>The limited value.</returns>
        public static char Limit(char value, char min, char max)
        {
            if (value < min) return min;
            if (value > max) return max;
            return value;
        }

        /// <inheritdoc cref="Limit(char, char, char)" />
        public static byte Limit(byte value, byte min, byte max)
        {
            if (value < min) return min;
            if (value > max) return max;
            return value;
        }

        /// <inheritdoc cref="Limit(char, char, char)" />
        public static short Limit(short value, short min, short max)
        {
            if (value < min) return min;
            if (value > max) return max;
            return value;
        }

        /// <inheritdoc cref="Limit(char, char, char)" />
        public static ushort Limit(ushort value, ushort min, ushort max)
        {
            if (value < min) return min;
            if (value > max) return max;
            return value;
        }

        /// <inheritdoc cref="Limit(char, char, char)" />
        public static int Limit(int value, int min, int max)
        {
            if (value < min) return min;
            if (value > max) return max;
            return value;
        }

        /// <inheritdoc cref="Limit(char, char, char)" />
        public static uint Limit(uint value, uint min, uint max)
        {
            if (value < min) return min;
            if (value > max) return max;
            return value;
        }

        /// <inheritdoc cref="Limit(char, char, char)" />
        public static long Limit(long value, long min, long max)
        {
            if (value < min) return min;
            if (value > max) return max;
            return value;
        }

        /// <inheritdoc cref="Limit(char, char, char)" />
        public static ulong Limit(ulong value, ulong min, ulong max)
        {
            if (value < min) return min;
            if (value > max) return max;
            return value;
        }

        /// <inheritdoc cref="Limit(char, char, char)" />
        public static float Limit(float value, float min, float max)
        {
            if (value < min) return min;
            if (value > max) return max;
            return value;
        }

        /// <inheritdoc cref="Limit(char, char, char)" />
        public static double Limit(double value, double min, double max)
        {
            if (value < min) return min;
            if (value > max) return max;
            return value;
        }
        #endregion
    }
}
