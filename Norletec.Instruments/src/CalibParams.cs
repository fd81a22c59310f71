using System;
using System.Globalization;
using Norletec;

namespace Norletec.Instruments
{
    /// <summary>
    /// Encapsulates calibration method value
    /// </summary>
    public class CalibParams
    {
        /// <summary>
        /// Low measurement value
        /// </summary>
        public double LowerMeas;
        /// <summary>
        /// Low real value
        /// </summary>
        public double LowerReal;
        /// <summary>
        /// High measurement value
        /// </summary>
        public double UpperMeas;
        /// <summary>
        /// High real value
        /// </summary>
        public double UpperReal;

        /// <summary>
        /// Initalizes new instance
        /// </summary>
        /// <param name="lowermeas"></param>
        /// <param name="lowerreal"></param>
        /// <param name="uppermeas"></param>
        /// <param name="upperreal"></param>
        public CalibParams(double lowermeas, double lowerreal, double uppermeas, double upperreal)
        {
            LowerMeas = lowermeas;
            LowerReal = lowerreal;
            UpperMeas = uppermeas;
            UpperReal = upperreal;
        }
#region ICloneable
        /// <summary>
        /// Returns new instance with the same values
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            return new CalibParams(LowerMeas, LowerReal, UpperMeas, UpperReal);
        }
#endregion
#region IEquatable
        /// <summary>
        /// Compares the object with the other one on value equality
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(CalibParams other)
        {
            if (other.LowerMeas != LowerMeas) return false;
            if (other.LowerReal != LowerReal) return false;
            if (other.UpperMeas != UpperMeas) return false;
            if (other.UpperReal != UpperReal) return false;
            return true;
        }
#endregion
        /// <summary>
        /// Empty value
        /// </summary>
        public static CalibParams Empty
        {
            get { return new CalibParams(0.0, 0.0, 0.0, 0.0); }
        }

        /// <summary>
        /// Returns the measurement range
        /// </summary>
        public double RangeMeas
        {
            get { return UpperMeas - LowerMeas; }
        }

        /// <summary>
        /// Returns the real range
        /// </summary>
        public double RangeReal
        {
            get { return UpperReal - LowerReal; }
        }

        /// <summary>
        /// Returns the gain
        /// </summary>
        public double Gain
        {
            get { return RangeMeas / RangeReal; }
        }

#region Parsing
        /// <summary>
        /// Returns formatted value
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            NumberFormatInfo nfi = NumberFormatInfo.InvariantInfo;
            string text = "{0:F5};{1:F5};{2:F5};{3:F5}";
            return String.Format(nfi, text, LowerMeas, LowerReal, UpperMeas, UpperReal);
        }
        /// <summary>
        /// Parses the value
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static CalibParams ParseDevice(string text)
        {
            try {
                string[] values = text.Split(';');
                if (4 != values.Length) {
                    string message = "Argument must have the format '1.0,2.0;3.0;4.0'";
                    throw new ArgumentException(message, "text");
                }
                NumberFormatInfo nfi = NumberFormatInfo.InvariantInfo;
                double lowermeas = Double.Parse(values[0], nfi);
                double lowerreal = Double.Parse(values[1], nfi);
                double uppermeas = Double.Parse(values[2], nfi);
                double upperreal = Double.Parse(values[3], nfi);
                return new CalibParams(lowermeas, lowerreal, uppermeas, upperreal);
            }
            catch (Exception ex) {
                string message = "CalibValue.Parse failed for '" + text + "'";
                throw new NorletecException(message, ex);
            }
        }
        /// <summary>
        /// Attemps to parse the value
        /// </summary>
        /// <param name="text"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool TryParseDevice(string text, out CalibParams value)
        {
            try {
                value = ParseDevice(text);
                return true;
            } catch {
                value = Empty;
                return false;
            }
        }
        /// <summary>
        /// Formats the value to the string that is understood by the devices
        /// </summary>
        /// <returns></returns>
        public string FormatDevice()
        {
            NumberFormatInfo nfi = NumberFormatInfo.InvariantInfo;
            string text = "{0:F3};{1:F3};{2:F3};{3:F3}";
            return String.Format(nfi, text, LowerMeas, LowerReal, UpperMeas, UpperReal);
        }
#endregion
    }
}
