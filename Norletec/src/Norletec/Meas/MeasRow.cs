/*
 * Holds a named, ordered list of measurement values. Items can be looked up and replaced by name,
 * averaged position by position across several rows, filtered into new rows, and turned into
 * parallel lists of names, units and values. The string indexer does the by-name search for
 * reading and writing, and the UpdateItem overloads build on it and on Contains. Filtered rows and
 * the copy constructor hold the same MeasValue objects as their source, so changing an item's
 * fields through one row shows in the other.
 */
using System;
using System.Diagnostics;

using System.Collections.Generic;
using System.Linq;

namespace Norletec.Meas
{
    [DebuggerDisplay("{Name} {Count} items")]
    public class MeasRow : List<MeasValue>    
    {
        /// <summary>
        /// Row label; Average gives its result the first input row's name, and GetItems names its
        /// result after the prefix.
        /// </summary>
        public string Name;

        /// <summary>
        /// Averages items by position, not by name. Every row must have the same count and only int
        /// or double values, otherwise a NorletecException is thrown. An empty list throws when
        /// rows[0] is read.
        /// </summary>
        public static MeasRow Average(List<MeasRow> rows)
        {
            MeasRow rowtemplate = rows[0];

            int nrofitems = rowtemplate.Count;
            double[] values = new double[nrofitems];

            for (int i = 0; i < values.Length; i++) values[i] = 0.0;

            // Accumulate measured and limit data...
            foreach (MeasRow row in rows)
            {
                if (nrofitems != row.Count)
                {
                    string msg = "Average calculation failed. Row counts do not match";
                    string emsg = string.Format(msg, row.Name);
                    throw new NorletecException(emsg);
                }

                for (int i = 0; i < row.Count; i++)
                {
                    if (!row[i].IsNumber)
                    {
                        string msg = "Average calculation failed. MeasItem '{0}' ({1}) is not a number";
                        string emsg = string.Format(msg, row[i].Name, row[i].ValueText);
                        throw new NorletecException(emsg);
                    }
  
                    // Each value is divided by the row count before it is summed. For three rows
                    // holding 1, 2 and 6 at position i, the result is 1/3 + 2/3 + 6/3 = 3.
                    values[i] = values[i] + ((double)row[i]) / rows.Count; // Achtung Rundungsfehler!
                }
            }

            MeasRow measrow = new MeasRow(rows[0].Name);

            for (int i = 0; i < nrofitems; i++)
            {
                // Result items take name, unit and format from the first row's item at that
                // position, and this copying constructor resets their State to None.
                MeasValue newrowitem = new MeasValue(rowtemplate[i], values[i]);
                measrow.Add(newrowitem);
            }

            return measrow;
        }

        public void UpdateItem(MeasValue item)
        {
            // Replaces the item with the same name in its current position, or appends it when
            // none exists.
            this[item.Name] = item;
        }

        public void UpdateItem(string name, string value)
        {
            // An existing item keeps its unit, state and format and only its Value object is
            // swapped, so a formerly numeric item can become a string here.
            if (!Contains(name)) this[name] = new MeasValue(name, value);
            else this[name].Value = value;
        }

        public void UpdateItem(string name, double value, MeasUnits unit, MeasStates state, string doubleformat)
        {
            // Unlike the shorter overloads, this one always builds a new item, so any earlier
            // state of an existing item is replaced.
            this[name] = new MeasValue(name, value, unit, state, doubleformat);
        }

        public void UpdateItem(string name, double value, MeasUnits unit, string doubleformat)
        {
            if (!Contains(name)) this[name] = new MeasValue(name, value, unit, doubleformat);
            else
            {
                // For an existing item, value, unit and format are overwritten while its State is
                // kept.
                this[name].Value = value;
                this[name].Unit = unit;
                this[name].DoubleFormat = doubleformat;
            }
            
        }

        public void UpdateItem(string name, double value, MeasUnits unit)
        {
            if (!Contains(name)) this[name] = new MeasValue(name, value, unit);
            else
            {
                this[name].Value = value;
                this[name].Unit = unit;
            }
        }

        public void UpdateItem(string name, double value)
        {
            if (!Contains(name)) this[name] = new MeasValue(name, value);
            else
            {
                this[name].Value = value;
            }
        }

        public void UpdateItem(string name, int value, MeasUnits unit, string format)
        {
             // The int is stored as a double, so IsNumber holds and ValueText uses the given
             // format; for example, 7 with "F1" shows as "7.0".
             this[name] = new MeasValue(name, (double)value, unit, format);
        }

        public void UpdateItem(string name, int value)
        {
            // A new item stores a boxed int with no unit; an existing item keeps its unit, state
            // and format.
            if (!Contains(name)) this[name] = new MeasValue(name, value);
            else this[name].Value = value;
        }


        public void UpdateItem(string name, bool value)
        {
            // The two-argument MeasValue constructor chains to the object-valued one, so Value
            // holds a boxed bool and IsNumber is false.
            if (!Contains(name)) this[name] = new MeasValue(name, value);
            else this[name].Value = value;
        }

        // Constructors
        
        public MeasRow() : base() { }
        
        public MeasRow(string rowname)
            : base()
        {
            Name = rowname;
        }
        
        /// <summary>
        /// Copies only the references, so both rows share the same MeasValue objects.
        /// </summary>
        public MeasRow(MeasRow row)            
        {
            Name = row.Name;
            this.AddRange(row);
        }
        
        public MeasRow(string rowname, List<MeasValue> values)
        {
            Name = rowname;
            base.AddRange(values);
        }
        
        public MeasRow(string rowname, params MeasValue[] values) 
        {
            Name = rowname;
            base.AddRange(values);
        }

        /// <summary>
        /// Linear search by exact, case-sensitive name under a lock on the row. With duplicate
        /// names, the first match wins for both reading and writing.
        /// </summary>
        public MeasValue this[string valuename]
        {
            get 
            {
                lock (this)
                {
                    foreach (MeasValue item in this)
                        if (valuename == item.Name) return item;

                    string msg = "Measrow contains no item named '{0}'";
                    string emsg = string.Format(msg, valuename);
                    // A missing name on read throws a NorletecException rather than returning
                    // null.
                    throw new NorletecException(emsg);
                }
            }

            set
            {
                lock (this)
                {
                    for (int i=0;i<base.Count;i++)
                        if (valuename == base[i].Name)
                        {
                            // Replacing keeps the item's position; the setter appends only when no
                            // item has that name.
                            base[i] = value;
		                    return;
                        }

                    Add(value);
                }
            }
        }
        
        // Methods

        public bool Contains(string name)
        {
            // Builds the full name list on every call, so each UpdateItem overload scans the row
            // here and again in the indexer.
            return ValueNames.Contains(name);
        }

        public MeasRow GetNumericItems()
        {
            lock (this)
            {
                MeasRow row = new MeasRow("Numeric");

                // Only int or double values are taken; the items keep their identity and their
                // order.
                foreach (MeasValue item in this)
                {
                    if (item.IsNumber) row.Add(item);
                }

                return row;

            }
        }

        public MeasRow GetNonNumericItems()
        {
            lock (this)
            {
                MeasRow row = new MeasRow("NonNumeric");

                foreach (MeasValue item in this)
                {
                    if (!item.IsNumber) row.Add(item);
                }

                return row;
            }
        }

        public MeasRow GetItems(string namestartswith)
        {
            lock (this)
            {
                MeasRow row = new MeasRow(namestartswith);

                // A null prefix returns a row holding every item, with a null Name. StartsWith
                // compares using the current culture.
                if (null == namestartswith)
                {
                    row.AddRange(this);
                    return row;
                }

                foreach (MeasValue item in this) if (item.Name.StartsWith(namestartswith)) row.Add(item);

                return row;
            }
        }

        // Member properties

        public List<string> ValueNames
        {
            // All these projections follow row order, so index i in each list belongs to item i of
            // the row.
            get
            {
                List<string> list = new List<string>();
                foreach (MeasValue item in this)
                {
                    list.Add(item.Name);
                }
                return list;
            }
        }

        public List<string> ValueXlsNames
        {
            get
            {
                List<string> list = new List<string>();
                foreach (MeasValue item in this)
                {
                    // Dots become spaces, so "U.in" gives "U in".
                    string xlsname = item.Name.Replace(".", " ");
                    list.Add(xlsname);
                }
                return list;
            }
        }


        public List<string> ValueUnits
        {
            get
            {
                List<string> list = new List<string>();
                foreach (MeasValue item in this)
                {
                    list.Add(item.UnitText);
                }
                return list;
            }
        }

        public List<string> ValueXlsUnits
        {
            get
            {
                List<string> list = new List<string>();
                foreach (MeasValue item in this)
                {
                    // Each unit text is wrapped in brackets, so text X becomes "[X]".
                    list.Add("[" + item.UnitText + "]");
                }
                return list;
            }
        }

        public List<string> ValuesAsString
        {
            get
            {
                List<string> list = new List<string>();
                foreach (MeasValue item in this)
                {
                    list.Add(item.ValueText);
                }
                return list;
            }
        }

        public List<double> ValuesAsDouble
        {
            get
            {
                List<double> list = new List<double>();
                foreach (MeasValue item in this)
                {
                    // Non-numeric items go through ValueDouble, so a parsable string gives its
                    // number and anything else gives 0.
                    list.Add(item.ValueDouble);
                }
                return list;
            }
        }

        public List<int> ValuesAsInt
        {
            get
            {
                List<int> list = new List<int>();
                foreach (MeasValue item in this)
                {
                    // Convert.ToInt32 rounds doubles to the nearest integer with halves to even,
                    // so 2.5 gives 2 and 3.5 gives 4.
                    list.Add(item.ValueInt);
                }
                return list;
            }
        }

        public List<object> Values
        {
            get
            {
                List<object> list = new List<object>();
                foreach (MeasValue item in this)
                {
                    // Raw boxed values, without any formatting.
                    list.Add(item.Value);
                }
                return list;
            }
        }

    }
}
