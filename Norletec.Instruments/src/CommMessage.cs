/*
 * One request or reply of the instrument's text protocol: a command word and a parameter. Complete
 * joins them with one space (none when the parameter is empty) and, when set, splits a text at its
 * first space. The ParameterAs* views read the parameter as an integer, as ';'-separated lists
 * (invariant culture) or as bytes sent as hex pairs.
 */
using System;
using System.Globalization;
using System.Linq;

namespace Norletec.Instruments
{
    public class CommMessage
    {
        private string _Command = String.Empty;
        private string _Parameter = String.Empty;

        public CommMessage()
        {
        }

        public CommMessage(string complete)
        {
            Complete = complete;
        }

        public CommMessage(string command, string parameter)
        {
            Command = command;
            Parameter = parameter;
        }

        public string Command
        {
            get { return _Command; }
            set { _Command = value ?? String.Empty; }
        }

        public string Parameter
        {
            get { return _Parameter; }
            set { _Parameter = value ?? String.Empty; }
        }

        public string Complete
        {
            get { return 0 == Parameter.Length ? Command : Command + " " + Parameter; }
            set
            {
                string text = value ?? String.Empty;
                int space = text.IndexOf(' ');
                Command = space < 0 ? text : text.Substring(0, space);
                Parameter = space < 0 ? String.Empty : text.Substring(space + 1);
            }
        }

        public int ParameterAsInt
        {
            get { return int.Parse(Parameter.Trim(), CultureInfo.InvariantCulture); }
            set { Parameter = value.ToString(CultureInfo.InvariantCulture); }
        }

        public string[] ParameterAsStringArray
        {
            get { return 0 == Parameter.Length ? new string[0] : Parameter.Split(';'); }
        }

        public int[] ParameterAsIntArray
        {
            get { return ParameterAsStringArray.Select(s => int.Parse(s.Trim(), CultureInfo.InvariantCulture)).ToArray(); }
        }

        public double[] ParameterAsDoubleArray
        {
            get { return ParameterAsStringArray.Select(s => double.Parse(s.Trim(), CultureInfo.InvariantCulture)).ToArray(); }
        }

        public byte[] ParameterAsMemoryUInt8
        {
            get
            {
                string hex = Parameter.Trim();
                byte[] data = new byte[hex.Length / 2];
                for (int i = 0; i < data.Length; i++)
                    data[i] = byte.Parse(hex.Substring(2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                return data;
            }
        }

        public override string ToString()
        {
            return Complete;
        }
    }
}
