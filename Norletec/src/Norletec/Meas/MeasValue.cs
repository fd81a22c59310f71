/*
 * Represents one named measurement as a boxed value plus unit, validation state and a numeric
 * format string, and converts it between typed values, text and XML elements. The text constructor
 * infers int or double and derives the decimal format from the digits after the point.
 * ParseDeviceXml feeds element text and the unit and state attributes into that constructor, and
 * FormatDeviceXml writes the same shape back. Arithmetic operators and implicit conversions work
 * only on int or double values and throw NorletecException otherwise. The ValidateValue overloads
 * set State from a range or from a list of accepted strings.
 */
using System;
using System.Diagnostics;
using System.Xml;
using System.Globalization;

namespace Norletec.Meas
{
    /// <summary>
    /// 
    /// Measurement item (value with formatting)
    /// 
    /// </summary>
    [DebuggerDisplay("{Name} {ValueText} {Unit} {State}")]
    public class MeasValue : IEquatable<MeasValue>, ICloneable
    {
        // Item Name
        public string Name;

        // Item value 
        // Supported Types   : int, double, bool, string and enum    
        public object Value;

        // Item Unit
        // Applies only to doubles and ints
        // Enum-Value "None" means no unit to show 
        public MeasUnits Unit;

        // Can be for example: ok, error, valid, under, nominal, over,..,  
        public MeasStates State;

        // Format string, for example "F0" or "F1"
        // Applies only to values of type double.
        public string DoubleFormat;

        /// <summary>
        /// Unit is None here; the F3 format only takes effect if Value is later replaced by a
        /// double.
        /// </summary>
        public MeasValue(string name, bool value, MeasStates state)
        {
            Value = value; 
            Name = name;
            Unit = MeasUnits.None;
            State = state;
            DoubleFormat = "F3";
        }

        /// <summary>
        /// No four-argument bool overload exists, so this chains to the object-valued constructor
        /// and stores a boxed bool.
        /// </summary>
        public MeasValue(string name, bool value) : this(name, value, MeasUnits.None, MeasStates.None) { }

        /// <summary>
        /// Stores a boxed int; ValueText prints it with ToString, so DoubleFormat has no effect on
        /// it.
        /// </summary>
        public MeasValue(string name, int value, MeasUnits unit, MeasStates state )
        {
            Value = value;
            Name = name;
            Unit = unit;
            State = state;
            DoubleFormat = "F3";
        }
        public MeasValue(string name, int value, MeasUnits unit) : this(name, value, unit, MeasStates.None) { } 
        public MeasValue(string name, int value) : this(name, value, MeasUnits.None, MeasStates.None) { }

        public MeasValue(string name, double value, MeasUnits unit, MeasStates state, string doubleformat)
        {
            Value = value;
            Name = name;
            Unit = unit;
            State = state;
            DoubleFormat = doubleformat;
        }
        public MeasValue(string name, double value, MeasUnits unit, string doubleformat) : this(name, value, unit, MeasStates.None, doubleformat) { }
        public MeasValue(string name, double value, string doubleformat) : this(name, value, MeasUnits.None, MeasStates.None, doubleformat) { }
        /// <summary>
        /// Without an explicit format, doubles print with three decimals, e.g. 2.5 as "2.500".
        /// </summary>
        public MeasValue(string name, double value, MeasUnits unit) : this(name, value, unit, MeasStates.None, "F3") { }


        /// <summary>
        /// Both operands go through the implicit double conversion, so the result is always a
        /// double carrying the left operand's name, unit and format with State None. For example,
        /// int 2 plus int 3 gives 5.0, printed "5.000" with the default format. A non-numeric
        /// operand's NorletecException is wrapped in a new one naming both items.
        /// </summary>
        public static MeasValue operator + (MeasValue mv0, MeasValue mv1)
        {
            try { return new MeasValue(mv0, (double)mv0 + (double)mv1); }
            catch (Exception ecc) 
            { 
                string msg = "Operation '+' is not supported for MeasValues '{0}' and {1}'.";
                string emsg = string.Format(msg, mv0.Name, mv1.Name);
                throw new NorletecException(emsg, ecc); 
            }
        }
        public static MeasValue operator - (MeasValue mv0, MeasValue mv1)
        {
            try { return new MeasValue(mv0, (double)mv0 - (double)mv1); }
            catch (Exception ecc) 
            { 
                string msg = "Operation '-' is not supported for MeasValues '{0}' and {1}'.";
                string emsg = string.Format(msg, mv0.Name, mv1.Name);
                throw new NorletecException(emsg, ecc); 
            }
        }

        public static MeasValue operator * (MeasValue mv0, MeasValue mv1)
        {
            try { return new MeasValue(mv0, (double)mv0 * (double)mv1); }
            catch (Exception ecc) 
            { 
                string msg = "Operation '*' is not supported for MeasValues '{0}' and {1}'.";
                string emsg = string.Format(msg, mv0.Name, mv1.Name);
                throw new NorletecException(emsg, ecc); 
            }
        }

        public static MeasValue operator / (MeasValue mv0, MeasValue mv1)
        {
            // Dividing by a zero value does not throw: double division yields Infinity or NaN,
            // which is then stored as the result.
            try { return new MeasValue(mv0, (double)mv0 / (double)mv1); }
            catch (Exception ecc) 
            { 
                string msg = "Operation '/' is not supported for MeasValues '{0}' and {1}'.";
                string emsg = string.Format(msg, mv0.Name, mv1.Name);
                throw new NorletecException(emsg, ecc); 
            }
        }

        /// <summary>
        /// Bounds are inclusive: with min 1 and max 2, a value of 2 is Valid and 2.1 is Over. Over
        /// is tested last, so it wins when minvalue exceeds maxvalue and both tests hit.
        /// </summary>
        public void ValidateValue(double minvalue, double maxvalue)
        {
            if (!IsNumber)
            {
                string msg = "Method ValidateValue requires a numeric value ({0})";
                string emsg = string.Format(msg, Name);
                throw new NorletecException(emsg); 
            }

            double v = Convert.ToDouble(Value);            

            State = MeasStates.Valid;
            if (minvalue > v) State = MeasStates.Under;
            if (maxvalue < v) State = MeasStates.Over;
        }

        public void ValidateValue(params string[] values)
        {
            if (!IsString)
            {
                string msg = "Method ValidateValue requires a string value ({0})";
                string emsg = string.Format(msg, Name);
                throw new NorletecException(emsg);
            }

            // State starts as Error and becomes Valid on any exact, case-sensitive match; an empty
            // list leaves Error.
            State = MeasStates.Error;
            foreach (string s in values)            
            {
                if (Value.Equals(s)) State = MeasStates.Valid;
            }
        }

        /// <summary>
        /// Lets a MeasValue be used wherever a double is expected, which the arithmetic operators
        /// and MeasRow.Average rely on. Bool, string and enum values throw.
        /// </summary>
        public static implicit operator double(MeasValue measvalue)
        {
            // 'int' must fit into 'double'
            if (measvalue.IsNumber) return Convert.ToDouble(measvalue.Value);

            string msg = "Conversion to 'double' is not supported for MeasValue '{0}'.";
            string emsg = string.Format(msg, measvalue.Name);
            throw new NorletecException(emsg);

        }

        /// <summary>
        /// Convert.ToInt32 rounds doubles to the nearest integer with halves to even, so 2.5 gives
        /// 2. A double outside the int range throws OverflowException, which is not wrapped.
        /// </summary>
        public static implicit operator int(MeasValue measvalue)
        {
            // conversion to 'int' may lead to truncations!
            if (measvalue.IsNumber) return Convert.ToInt32(measvalue.Value);

            string msg = "Conversion to 'int' is not supported for MeasValue '{0}'.";
            string emsg = string.Format(msg, measvalue.Name);
            throw new NorletecException(emsg);

        }

        // Member properties

        public bool IsNumber
        {
            // Only boxed int and double count; other numeric types passed through the object
            // constructors, such as float or long, do not.
            get
            {
                if (Value is int) return true;
                if (Value is double) return true;
                return false;
            }

        }
        
        public bool IsString
        {
            get { return (Value is string); }
        }

        public bool IsValid
        {
            get
            {
                // An item never validated (None) counts as valid, as does Valid; every other state
                // does not.
                return ((MeasStates.None == State) | (MeasStates.Valid == State));
            }
        }
        
        public string ValueText
        {
            get
            {

                // For example, 2.0446 with "F3" gives "2.045", always with a point whatever the
                // current culture.
                if (Value is double) return ((double)Value).ToString(DoubleFormat, NumberFormatInfo.InvariantInfo);
                return Value.ToString();
            }
        }

        public double ValueDouble
        {
            get
            {
                // Non-numbers fall back to parsing a string with the invariant culture; bools,
                // enums and unparsable strings give 0.
                if (IsNumber) return System.Convert.ToDouble(Value);

                double v;
                if (IsString && Double.TryParse(ValueText, System.Globalization.NumberStyles.Float, NumberFormatInfo.InvariantInfo, out v)) return v;

                return 0;
            }
        }

        public int ValueInt
        {
            get
            {
                if (IsNumber) return System.Convert.ToInt32(Value);

                int v;
                // This parse uses the current culture, unlike ValueDouble, and a string such as
                // "2.5" fails here and gives 0.
                if (IsString && Int32.TryParse(ValueText, out v)) return v;

                return 0;
            }
        }

        public string UnitText
        {
            get { return MeasUnitsHelper.Format(Unit); }
        }

        /// <summary>
        /// Returns the formatted value with its unit
        /// </summary>
        public string Format()
        {
            string txt = FormatValue();
            // The unit text is appended after one space, and only when a unit is set, so a
            // unitless value prints alone.
            if(Unit != MeasUnits.None) txt+= " " + MeasUnitsHelper.Format(Unit);
            return txt;
        }

        /// <summary>
        /// Returns formatted value
        /// </summary>
        public string FormatValue()
        {
            var ni = NumberFormatInfo.InvariantInfo;

            if (Value is double) return ((double)Value).ToString(DoubleFormat, ni);

            if (Value is Enum)
            {
                // Enum values are first looked up through Resource.LoadString with their name as
                // the second argument, and the plain name is used when that returns null.
                string text = Resource.LoadString(Value, Value.ToString());
                if (text!=null) return text;
            }
            return Value.ToString();
		}

        /// <summary>
        /// 
        /// Instances a MeasValue (with formatting) from XML node.
        /// Examples:
        /// 
        /// <unit_i>0.044</unit_i>
        /// "unit" and "state" are optional.
        /// "unit" is set to MeasUnits.None (0)
        /// "state" is set to MeasStates.None (0)
        /// 
        /// 
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public static MeasValue ParseDeviceXml(XmlNode node)
        {
            // The element name becomes the item name and the inner text the value. Both attributes
            // are optional and go through the text constructor, where unknown unit or state text
            // is ignored. Attributes is null for non-element nodes, and any resulting exception is
            // wrapped into an ArgumentException carrying the node's XML.
            if (node == null) throw new ArgumentNullException("node");

            try
            {
                string name = node.Name; 
                string unit = String.Empty; 
                string state = String.Empty;
                string valuetext = node.InnerText;

                XmlNode attr;
                if ((attr = node.Attributes.GetNamedItem("unit")) != null) unit = attr.InnerText;
                if ((attr = node.Attributes.GetNamedItem("state")) != null) state = attr.InnerText;
                return new MeasValue(name, valuetext, unit, state);
            }
            catch (Exception ecc) 
            { 
                string msg = "Parse MeasValue failed : \r\n'" + node.OuterXml ; 
                throw new ArgumentException(msg, ecc); 
            }
        }

        /// <summary>
        /// Tries to instantiate a MeasValue with formatting from the XmlNode
        /// </summary>
        /// <param name="value"></param>
        /// <param name="node"></param>
        /// <returns></returns>
        public static bool TryParseDeviceXml(XmlNode node, ref MeasValue value)
        {
            // Any exception, including one for a null node, becomes false, and value then keeps
            // whatever it held before.
            try { value = ParseDeviceXml(node); return true; }
            catch { return false; }            
        }

        /// <summary>
        /// 
        /// Formats a MeasValue record to a XmlNode
        /// 
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public XmlNode FormatDeviceXml(XmlDocument doc)
        {
            // Unit and state are written as lower-case enum names, which the case-insensitive
            // parse in the text constructor reads back. Doubles use DoubleFormat, so 2.5 with "F3"
            // is written "2.500" and read back as 2.5 with "F3". Enum values use ToString here,
            // not the resource text, and Name must be a valid XML name or CreateElement throws.
            XmlElement newnode = doc.CreateElement(Name);
            newnode.SetAttribute("unit", this.Unit.ToString().ToLower());
            newnode.SetAttribute("state", this.State.ToString().ToLower());
            newnode.InnerText = Value is double ? FormatValue() : Value.ToString();
            return newnode;
        }

        // IClonable member

        public object Clone()
        {
            // Copies field by field; the boxed Value object is shared with the original.
            return new MeasValue(this);
        }

        // IEquatable member

        #region IEquatable<MeasValue> Members

        public bool Equals(MeasValue other)
        {
            // All five fields must match, and Value.Equals also compares the boxed types, so int 2
            // and double 2.0 differ. A null other throws NullReferenceException.
            bool equal = true;

            equal &= Name.Equals(other.Name);
            equal &= Value.Equals(other.Value);
            equal &= Unit.Equals(other.Unit);
            equal &= State.Equals(other.State);
            equal &= DoubleFormat.Equals(other.DoubleFormat);

            return equal;   
        }


        #endregion
      
        // Initializes a measurement value from texts, for example
        // 
        // name "current", value "2.044", unit "A", state "valid"
        //
        // Unit and State are optional (null or empty).
        // DoubleFormat is taken from the number of decimals, otherwise "F3"

        public MeasValue(string name, string valuetext, string unittext, string statetext)
        {
            Name = name;
            valuetext = (valuetext != null ? valuetext : String.Empty);
            Value = valuetext;
            Unit = MeasUnits.None;
            State = MeasStates.None;
            DoubleFormat = "F3";

            // double value...

            if (valuetext.Contains("."))
            {
                // The format counts every character after the first point: "2.044" has length 5
                // and the point at index 1, giving 5 - 1 - 1 = 3 and "F3".
                int point = valuetext.IndexOf('.');
                int nrof_digits = (valuetext.Length - point) - 1;
                DoubleFormat = "F" + nrof_digits.ToString();

                NumberFormatInfo ni = NumberFormatInfo.InvariantInfo;
                NumberStyles styles = NumberStyles.Float;

                double value;
                // If parsing fails, Value stays the original string while DoubleFormat has already
                // been changed.
                if (Double.TryParse(valuetext, styles, ni, out value)) Value = value;
            }
            else
            {
                int value;
                // Text without a point is tried as an int using the current culture; "12" becomes
                // int 12, while "1e5" or "abc" stays a string.
                if (Int32.TryParse(valuetext, out value))
                {
                    Value = value;
                }
            }


            // set unit if specified

            if (!String.IsNullOrEmpty(unittext))
            {
                // Matches case-insensitively; unknown text is swallowed and Unit stays None.
                try { Unit = (MeasUnits)Enum.Parse(typeof(MeasUnits), unittext, true); }
                catch (Exception) { }
            }

            // set state if specified

            if (!String.IsNullOrEmpty(statetext))
            {
                // Likewise, state text that matches no MeasStates name leaves State at None.
                try { State = (MeasStates)Enum.Parse(typeof(MeasStates), statetext, true); }
                catch (Exception) { };
            }
        }

        public MeasValue(string name, object value, MeasUnits unit, MeasStates state)
        {
            Name = name;
            // A null value is stored as an empty string, so this constructor never leaves Value
            // null for ValueText, FormatValue and ToString to dereference.
            Value = (value != null ? value : String.Empty);
            Unit = unit;
            State = state;
            DoubleFormat = "F3";
        }


        public MeasValue(string name, object value, MeasUnits unit)
        {
            Value = (value != null ? value : String.Empty);
            Name = name;
            Unit = unit;
            State = MeasStates.None;
            DoubleFormat = "F3";
        }

        public MeasValue(string name, object value, MeasStates state)
        {
            Value = (value != null ? value : String.Empty);
            Name = name;
            Unit = MeasUnits.None;
            State = state;
            DoubleFormat = "F3";            
        }

        public MeasValue(string name, object value)
        {
            Value = (value != null ? value : String.Empty);
            Name = name;
            Unit = MeasUnits.None;
            State = MeasStates.None;
            DoubleFormat = "F3";
        }

        public MeasValue(MeasValue item)
        {
            // Copies all five fields, including State; the two-argument variant below resets State
            // instead.
            Name = item.Name;
            Value = item.Value;
            Unit = item.Unit;
            State = item.State;
            DoubleFormat = item.DoubleFormat;
        }

        public MeasValue(MeasValue item, object value)
        {
            Name = item.Name;
            // The arithmetic operators and MeasRow.Average use this to carry name, unit and format
            // onto a new value. State goes back to None, so an earlier validation result does not
            // stick.
            Value = (value != null ? value : String.Empty);
            Unit = item.Unit;
            State = MeasStates.None;
            DoubleFormat = item.DoubleFormat;
        }

        public override string ToString()
        {
            // Joins name, formatted value, and the unit and state enum names with single spaces,
            // leaving out unit or state when None. Unlike Format, this shows the unit's enum name
            // rather than the helper text.
            var ni = NumberFormatInfo.InvariantInfo;
            string txt = Name;

            if (Value is double)
            {
                txt+= " " + ((double)Value).ToString(DoubleFormat, ni);
            }
            else txt+= " " + Value.ToString();

            if (Unit != MeasUnits.None) txt+= " " + Unit.ToString();
			if (State != MeasStates.None) txt+= " " + State.ToString();

            return txt;
        }

    }
}
