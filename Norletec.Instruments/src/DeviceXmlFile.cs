using System;
using System.Xml;
using System.Text;
using System.Globalization;

namespace Norletec.Instruments
{
    /// <summary>
    /// A client provided xml file
    /// </summary>
    public class DeviceXmlFile : DeviceFile
    {
        public readonly XmlDocument XmlDocument = new XmlDocument { XmlResolver = null };

        public DeviceXmlFile(string filename)
            : base(filename)
        {
            ClearContent();
            TextOriginal = Text;
        }

        public static DeviceXmlFile OpenAndRead(Device device, string filename)
        {
            var result = new DeviceXmlFile(filename);
            result.ClearContent();
            var xml = result.Read(device);
            if (!String.IsNullOrEmpty(xml)) result.XmlDocument.LoadXml(xml);
            result.TextOriginal = result.Text;
            return result;
        }

        public static DeviceXmlFile OpenAndReadFast(Device device, string filename)
        {
            var result = new DeviceXmlFile(filename);
            result.ClearContent();
            var xml = DeviceFile.ReadFast(device, filename);
            if (!String.IsNullOrEmpty(xml)) result.XmlDocument.LoadXml(xml);
            result.TextOriginal = result.Text;
            return result;
        }

        public static DeviceXmlFile OpenAndReadFast(Device device, string filename, string parameter)
        {
            var result = new DeviceXmlFile(filename);
            result.ClearContent();
            var xml = DeviceFile.ReadFast(device, filename, parameter);
            if (!String.IsNullOrEmpty(xml)) result.XmlDocument.LoadXml(xml);
            result.TextOriginal = result.Text;
            return result;
        }

        #region Validation
        public static bool IsValidXmlText(string text)
        {
            // xml injection attack
            if (false == text.ContainsAsciiOnly())
                return false;

            // known attack vectors
            var xmldoc = new XmlDocument { XmlResolver = null };
            try
            {
                // parsing error +> not valid
                xmldoc.LoadXml(text);
            }
            catch (Exception)
            {
                return false;
            }

            // missing content tag +> not valid
            if (xmldoc.SelectSingleNode("root") == null)
                return false;
            return true;
        }
        #endregion

        #region Access XML
        public static void CheckPath(string path)
        {
        }

        public static void CheckValue(string path)
        {
        }

        /// <summary>
        /// Reads xml path to a string. path is lowercase
        /// </summary>
        /// <param name="xpath"></param>
        /// <returns></returns>
        public string ReadString(string xpath)
        {
            try
            {
                xpath = "root/" + xpath.ToLower();
                CheckPath(xpath);
                XmlNode node = XmlDocument.SelectSingleNode(xpath);
                if (node != null) return node.InnerText;
                return null;
            }
            catch (Exception ex)
            {
                string msg = "Xml read operation failed for node '" + xpath + "'";
                string info = "Method ReadString failed\r\n  File : " + FileName + "\r\n  Path : " + xpath + "\r\n  Device : " + Origin.Serialnumber + " at " + Origin.Connection;
                throw new NorletecException(msg, info, ex);
            }
        }

        /// <summary>
        /// Writes string to xml path. path is lower case
        /// </summary>
        /// <param name="xpath"></param>
        /// <param name="value"></param>
        public void WriteString(string xpath, string value)
        {
            try
            {
                xpath = "root/" + xpath.ToLower();
                CheckPath(xpath);
                CheckValue(xpath);
                string[] path = xpath.Split('/');
                XmlNode node = XmlDocument;
                foreach (string item in path)
                {
                    XmlNode helper = node.SelectSingleNode(item);
                    if (null == helper)
                    {
                        helper = XmlDocument.CreateElement(item);
                        node = node.AppendChild(helper);
                    }
                    else node = helper;
                }
                node.InnerText = value;
            }
            catch (Exception ex)
            {
                string msg = "Xml write operation failed for node '" + xpath + "'";
                string info = "Method ReadString failed\r\n  File : " + FileName + "\r\n  Path : " + xpath + "\r\n  Device : " + Origin.Serialnumber + " at " + Origin.Connection;
                throw new NorletecException(msg, info, ex);
            }
        }

        /// <summary>
        /// Tries to read xml path. Returns true on success.
        /// If false is returned value is undefined
        /// </summary>
        /// <param name="xpath"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool TryRead(string xpath, out string value)
        {
            value = ReadString(xpath);
            return (null != value);
        }

        /// <summary>
        /// Reads xml path to an int
        /// </summary>
        /// <param name="xpath"></param>
        /// <returns></returns>
        public Int32 ReadInt(string xpath)
        {
            string t = ReadString(xpath);
            return Int32.Parse(t);
        }

        /// <summary>
        /// Writes int to xml path
        /// </summary>
        /// <param name="xpath"></param>
        /// <param name="value"></param>
        public void WriteInt(string xpath, Int32 value)
        {
            string t = value.ToString();
            WriteString(xpath, t);
        }

        /// <summary>
        /// Tries to read xml path to an int. Returns true on success.
        /// If false is returned value is undefined
        /// </summary>
        /// <param name="xpath"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public bool TryRead(string xpath, out Int32 value)
        {
            string t = ReadString(xpath);
            return Int32.TryParse(t, out value);
        }

        /// <summary>
        /// Reads xml path to an unsigned int
        /// </summary>
        /// <param name="xpath"></param>
        /// <returns></returns>
        public UInt32 ReadUInt(string xpath)
        {
            string t = ReadString(xpath);
            return UInt32.Parse(t);
        }

        /// <summary>
        /// Writes unsigned int to xml path
        /// </summary>
        /// <param name="xpath"></param>
        /// <param name="value"></param>
        public void WriteUInt(string xpath, UInt32 value)
        {
            string t = value.ToString();
            WriteString(xpath, t);
        }

        /// <summary>
        /// Tries to read xml path to an unsigned int. Returns true on success.
        /// If false is returned value is undefined
        /// </summary>
        /// <param name="xpath"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool TryRead(string xpath, out UInt32 value)
        {
            string t = ReadString(xpath);
            return UInt32.TryParse(t, out value);
        }

        /// <summary>
        /// Reads xml path to a double
        /// </summary>
        /// <param name="xpath"></param>
        /// <returns></returns>
        public double ReadDouble(string xpath)
        {
            var format = System.Globalization.NumberFormatInfo.InvariantInfo;
            string t = ReadString(xpath);
            return Double.Parse(t, format);
        }

        /// <summary>
        /// Writes double to xml path
        /// </summary>
        /// <param name="xpath"></param>
        /// <param name="val"></param>
        public void WriteDouble(string xpath, double value)
        {
            var format = System.Globalization.NumberFormatInfo.InvariantInfo;
            string t = value.ToString("F3", format);
            WriteString(xpath, t);
        }

        public void WriteDouble(string xpath, double value, int digits)
        {
            var format = System.Globalization.NumberFormatInfo.InvariantInfo;
            if (0 > digits) digits = 0;
            if (5 < digits) digits = 5;
            string f = "F" + digits;
            String t = value.ToString(f, format);
            WriteString(xpath, t);
        }

        /// <summary>
        /// Tries to read xml path to a double. Returns true on success.
        /// If false is returned value is undefined
        /// </summary>
        /// <param name="xpath"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool TryRead(string xpath, out double value)
        {
            NumberStyles style = NumberStyles.Any;
            var format = System.Globalization.NumberFormatInfo.InvariantInfo;
            string t = ReadString(xpath);
            return Double.TryParse(t, style, format, out value);
        }

        /// <summary>
        /// Reads xml path to a CalibParams
        /// </summary>
        /// <param name="xpath"></param>
        /// <returns></returns>
        public CalibParams ReadCalib(string xpath)
        {
            string t = ReadString(xpath);
            return CalibParams.ParseDevice(t);
        }

        /// <summary>
        /// Writes CalibParams to xml path
        /// </summary>
        /// <param name="xpath"></param>
        /// <param name="value"></param>
        public void WriteCalib(string xpath, CalibParams value)
        {
            string t = value.FormatDevice();
            WriteString(xpath, t);
        }

        /// <summary>
        /// Tries to read xml path to a CalibParams. Returns true on success.
        /// If false is returned value is undefined
        /// </summary>
        /// <param name="xpath"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool TryRead(string xpath, out CalibParams value)
        {
            string t = ReadString(xpath);
            return CalibParams.TryParseDevice(t, out value);
        }

        /// <summary>
        /// Reads xml path to a AlarmValues
        /// </summary>
        /// <param name="xpath"></param>
        /// <returns></returns>
        public AlarmValues ReadAlarm(string xpath)
        {
            string t = ReadString(xpath);
            return AlarmValues.ParseDevice(t);
        }

        /// <summary>
        /// Writes AlarmValues to xml path
        /// </summary>
        /// <param name="xpath"></param>
        /// <param name="value"></param>
        public void WriteAlarm(string xpath, AlarmValues value)
        {
            string t = value.FormatDevice();
            WriteString(xpath, t);
        }

        /// <summary>
        /// Tries to read xml path to a AlarmValues. Returns true on success.
        /// If false is returned value is undefined
        /// </summary>
        /// <param name="xpath"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool TryRead(string xpath, out AlarmValues value)
        {
            string t = ReadString(xpath);
            return AlarmValues.TryParseDevice(t, out value);
        }

        /// <summary>
        /// Writes bool to xml path
        /// </summary>
        /// <param name="xpath"></param>
        /// <param name="value"></param>
        public void WriteBool(string xpath, bool value)
        {
            string v = value ? "true" : "false";
            WriteString(xpath, v);
        }

        /// <summary>
        /// Reads xml path to a bool
        /// </summary>
        /// <param name="xpath"></param>
        /// <returns></returns>
        public bool ReadBool(string xpath)
        {
            string t = ReadString(xpath);
            return t == "true";
        }

        /// <summary>
        /// Tries to read xml path to a bool. Returns true on success.
        /// If false is returned value is undefined
        /// </summary>
        /// <param name="xpath"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool TryRead(string xpath, out bool value)
        {
            value = false;
            string tmp = ReadString(xpath);
            if ("true" == tmp) { value = true; return true; }
            if ("false" == tmp) { value = false; return true; }
            return false;
        }
        #endregion

        #region Xml Specific Functions

        /// <summary>
        /// remove all content
        /// </summary>
        public void ClearContent()
        {
            XmlDocument.LoadXml("<root></root>");
        }

        /// <summary>
        /// load content from deviceFile
        /// </summary>
        public void Load(Device device)
        {
            ClearContent();
            var xml = Read(device);
            if (!String.IsNullOrEmpty(xml)) XmlDocument.LoadXml(xml);
            TextOriginal = Text;
        }

        /// <summary>
        /// save content to deviceFile
        /// </summary>
        public void Save(Device device)
        {
            string xml = Text;
            Write(device, xml);
            TextOriginal = xml;
        }

        public XmlNode RootNode { get { return XmlDocument.SelectSingleNode("root"); } }

        public bool ContentChanged { get { return Text != TextOriginal; } }

        public void RestoreContent()
        {
            ClearContent();
            if (!String.IsNullOrEmpty(TextOriginal)) XmlDocument.LoadXml(TextOriginal);
        }
        #endregion

        #region Xml Conversion
        public string TextOriginal { get; private set; }

        /// <summary>
        /// gets or sets the xml
        /// </summary>
        public string Text
        {
            get
            {
                var sb = new StringBuilder();
                var settings = new XmlWriterSettings();
                settings.Encoding = Encoding.ASCII;
                settings.Indent = true;
                settings.IndentChars = "  ";
                settings.OmitXmlDeclaration = true;
                XmlWriter writer = XmlWriter.Create(sb, settings);
                XmlDocument.Save(writer);
                return sb.ToString();
            }
            set
            {
                if (false == IsValidXmlText(value))
                {
                    string msg = "Invalid xml content";
                    string info = value;
                    throw new NorletecException(msg, info);
                }
                XmlDocument.LoadXml(value);
            }
        }
        #endregion
    }
}
