using System;
using System.Globalization;
using Norletec;

namespace Norletec.Instruments
{
    /// <summary>
    /// Encapsulates alarm values
    /// </summary>
    public class AlarmValues : ICloneable, IEquatable<AlarmValues>
    {
        /// <summary>
        /// Initalizes new instance
        /// </summary>
        /// <param name="alarmhi"></param>
        /// <param name="alarmlo"></param>
        /// <param name="alarmtwa"></param>
        /// <param name="alarmstel"></param>
        public AlarmValues(double alarmhi, double alarmlo, double alarmtwa, double alarmstel)
	{
            High = alarmhi;
            Low = alarmlo;
            Twa = alarmtwa;
            Stel = alarmstel;
	}

        /// <summary>
        /// High AlarmValue
        /// </summary>
        public double High
        {
            get; set;
        }
        /// <summary>
        /// Low alarm value
        /// </summary>
        public double Low
        {
            get; set;
        }
        /// <summary>
        /// TWA alarm value
        /// </summary>
        public double Twa
        {
            get; set;
        }
        /// <summary>
        /// STEL alarm value
        /// </summary>
        public double Stel
        {
            get; set;
        }
#region ICloneable
        /// <summary>
        /// Returns new instance with the same values
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            return new AlarmValues(High, Low, Twa, Stel);
        }
#endregion
#region IEquatable
        /// <summary>
        /// Compares the object with the other one on value equality
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(AlarmValues other)
        {
            if (other.High != High) return false;
            if (other.Low != Low) return false;
            if (other.Twa != Twa) return false;
            if (other.Stel != Stel) return false;
            return true;
        }
#endregion
        /// <summary>
        /// Empty value
        /// </summary>
        public static AlarmValues Empty
        {
            get { return new AlarmValues(0.0, 0.0, 0.0, 0.0); }
        }

        /// <summary>
        /// Returns HI alarm enable state
        /// </summary>
        public bool IsHighEnable
        {
            get { return 0.0 == High; }
        }

        /// <summary>
        /// Returns LO alarm enable state
        /// </summary>
        public bool IsLowEnable
        {
            get { return 0.0 == Low; }
        }
        /// <summary>
        /// Returns TWA alarm enable state
        /// </summary>
        public bool IsTwaEnable
        {
            get { return 0.0 == Twa; }
        }
        /// <summary>
        /// Returns STEL alarm enable state
        /// </summary>
        public bool IsStelEnable
        {
            get { return 0.0 == Stel; }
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
            return String.Format(nfi, text, High, Low, Twa, Stel);
        }
        /// <summary>
        /// Parses the value
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static AlarmValues ParseDevice(string text)
        {
            try {
                string[] values = text.Split(';');
                if (4 != values.Length) {
                    string message = "Argument must have the format '1.0,2.0;3.0;4.0'";
                    throw new ArgumentException(message, "text");
                }
                NumberFormatInfo nfi = NumberFormatInfo.InvariantInfo;
                double hi = Double.Parse(values[0], nfi);
                double lo = Double.Parse(values[1], nfi);
                double twa = Double.Parse(values[2], nfi);
                double stel = Double.Parse(values[3], nfi);
                return new AlarmValues(hi, lo, twa, stel);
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
        public static bool TryParseDevice(string text, out AlarmValues value)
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
            return String.Format(nfi, text, High, Low, Twa, Stel);
        }
#endregion
    }
}
