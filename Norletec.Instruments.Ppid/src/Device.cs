/*
 * Represents the gas device, which owns one logging holder per log kind, each pairing a command
 * name with a device file path, plus status and configuration objects created with it. ReadScreen
 * asks the device for the screen size and then requests each screen line in turn, painting its
 * pixels into a bitmap. LoggingData turns header arrays and text lines into a DataTable, keeping
 * each column's display name, unit text and type separately. ParseRow later uses those types to
 * convert the text cells back into typed values.
 */
using System;
using System.Data;
using System.Drawing;
using Norletec.Meas;

namespace Norletec.Instruments.Ppid
{
    public class Device : Norletec.Instruments.Device
    {
        public readonly DeviceReports Reports;
        public readonly FileSystemT FileSystem;

        public readonly LoggingData LoggingAuto = new LoggingData("log.data", @"\root\logdat");
        public readonly LoggingData LoggingManual = new LoggingData("log.manual", @"\root\logman");
        public readonly LoggingData LoggingAlarm = new LoggingData("log.alarm", @"\root\logalm");
        public readonly LoggingData LoggingEvent = new LoggingData("log.event", @"\root\logevt");
        public readonly LoggingData LoggingError = new LoggingData("log.error", @"\root\logerr");

        public readonly DeviceStatus DeviceStatus = new DeviceStatus();

        public readonly ConfigFactory ConfigFactory = new ConfigFactory();
        public readonly ConfigSettings ConfigSettings = new ConfigSettings();
        public readonly ConfigPidFactory ConfigPidFactory = new ConfigPidFactory();
        public readonly ConfigResponseUser ConfigResponseUser = new ConfigResponseUser();

        #region Construction

        public Device()
        {
            // The file system receives this device and is created in both constructors, after the
            // field initializers have run.
            FileSystem = new FileSystemT(this);
        }

        public Device(System.ComponentModel.IContainer container) : base(container)
        {
            FileSystem = new FileSystemT(this);
        }

        #endregion

        #region  Public methods
        public override Image ReadScreen(int scale, bool addframe) 
        {
            // The size query must come first: its reply is read as an int array whose first two
            // values are the width and the height.
            var message = new CommMessage("norletec.screen.info ?");
            TransmitSafe(message);
            var widthheight = message.ParameterAsIntArray;

            var width  = widthheight[0];
            var height = widthheight[1];

            var image = new Bitmap(width * scale, height * scale);
            for(int y = 0; y < height; y++)
            {
                // One request per row, with the row index as the parameter; the reply is raw
                // bytes.
                message = new CommMessage("norletec.screen.line");
                message.Parameter = y.ToString();
                TransmitSafe(message);
                var rgbdata = message.ParameterAsMemoryUInt8;

                int colidx = 0;
                // Four bytes per pixel: red, green and blue, with the fourth byte skipped. colidx
                // moves one column per pixel, so a 128-pixel line takes 512 bytes; each pixel
                // fills scale by scale pixels of the image.
                for(int d = 0; d < rgbdata.Length; d += 4)
                {
                    byte r = rgbdata[d + 0];
                    byte g = rgbdata[d + 1];
                    byte b = rgbdata[d + 2];
                    var color = Color.FromArgb(r, g, b);
                    for(int sy = 0; sy < scale; sy++)
                        for(int sx = 0; sx < scale; sx++)
                            image.SetPixel(colidx * scale + sx, y * scale + sy, color);
                    colidx++;
                }
            }

            return image;
        }
        #endregion
    }

    #region LoggingData

    /// <summary>
    /// Holds one device log as a table of text cells, together with the per-column names, units and
    /// types that Create derives from the log header.
    /// </summary>
    public class LoggingData
    {
        /// <summary>
        /// Filled by Create with one entry per column; they stay null until Create runs, and
        /// ParseRow indexes ColumnTypes by column.
        /// </summary>
        public string[] ColumnNames;
        public string[] ColumnUnits;
        public string[] ColumnTypes;

        public readonly string CommandName;
        public readonly string FileSystemPath;

        #region Construction

        public LoggingData(string cmd_name, string fs_path)
        {
            // Starts with an empty table so that DataTable is never null before Create.
            DataTable = new DataTable("Logging.data");

            CommandName = cmd_name;
            FileSystemPath = fs_path;
        }

        #endregion

        #region  Public class properties

        public DataTable DataTable { get; private set; }

        #endregion

        #region  Public methods

        public void Create(string[] names, string[] units, string[] types, System.Collections.Generic.List<string[]> lines)
        {
            // Only names are checked against units, and against the lines only through the first
            // line.
            if(names.Length != units.Length)
                throw new ArgumentOutOfRangeException("Different length of names, units");
            if(0 != lines.Count && names.Length != lines[0].Length)
                throw new ArgumentOutOfRangeException("Different length of names, lines");

            ColumnNames = new string[names.Length];
            ColumnUnits = new string[names.Length];
            ColumnTypes = new string[names.Length];

            var datatable = new DataTable("Logging.data");

            for(int i = 0; i < names.Length; i++)
            {
                var name = names[i];
                var unittext = units[i];
                var type = types[i];

                datatable.Columns.Add(name);

                // Shown name: for example "gas.conc" becomes "GAS CONC", while the table column
                // keeps the raw name.
                ColumnNames[i] = name.Replace('.', ' ').ToUpper();

                var unit = MeasUnits.None;
                // If the text is not a unit name, TryParse fails and unit holds the enum's default
                // value. A unit that formats to text X is stored as "[X]", and an empty one stays
                // empty.
                Enum.TryParse(unittext, true, out unit);
                var unit_str = unit.Format();
                if(!string.IsNullOrEmpty(unit_str))
                    unit_str = string.Format("[{0}]", unit_str);
                ColumnUnits[i] = unit_str;

                ColumnTypes[i] = type;
            }

            foreach(var l in lines)
                datatable.Rows.Add(l);

            // The new table is swapped in only after all rows are added, so a row that throws
            // leaves the previous table in place.
            DataTable = datatable;
        }

        public object[] ParseRow(DataRow row)
        {
            var ret = new object[row.ItemArray.Length];
            for(int i = 0; i < row.ItemArray.Length; i++)
            {
                // A cell whose type is unknown stays an empty string. A cell that is not a string,
                // or that fails to parse, falls back to its raw value.
                object obj = string.Empty;
                try
                {
                    var text = (string)row.ItemArray[i];
                    var type = ColumnTypes[i];
                    switch(type)
                    {
                    case "string": obj = text; break;

                    // The numbers and times are parsed with the current culture.
                    case "int":   obj = int.Parse(text); break;
                    case "float": obj = float.Parse(text); break;

                    case "time":  obj = DateTime.Parse(text); break;
                    }
                }
                catch
                {
                    obj = row.ItemArray[i];
                }
                ret[i] = obj;
            }
            return ret;
        }
        #endregion
    }
    #endregion
}
