/*
 * An XML document of the instrument, whose content lies under the element "root". It starts
 * empty. FromXmlText loads a text only where it passes the same check as DeviceXmlFile (ASCII, well
 * formed, has root); ToXmlText gives the compact text that the instrument gets and
 * ToFormattedXmlText an indented one for display. ReadSafe and Access work on paths below root.
 */
using System;
using System.Text;
using System.Xml;

namespace Norletec.Instruments
{
    public class DeviceXmlDocument : XmlDocument
    {
        public DeviceXmlDocument()
        {
            XmlResolver = null;
        }

        public XmlNode RootNode
        {
            get { return SelectSingleNode("root"); }
        }

        public static bool IsXmlTextValid(string text)
        {
            return DeviceXmlFile.IsValidXmlText(text ?? String.Empty);
        }

        public void FromXmlText(string text)
        {
            if (!IsXmlTextValid(text))
                throw new NorletecException("Invalid xml content", text);
            LoadXml(text);
        }

        public string ToXmlText()
        {
            return _Write(false);
        }

        public string ToFormattedXmlText()
        {
            return _Write(true);
        }

        private string _Write(bool indent)
        {
            if (DocumentElement == null) return String.Empty;
            StringBuilder builder = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings { Encoding = Encoding.ASCII, Indent = indent, IndentChars = "  ", OmitXmlDeclaration = true };
            using (XmlWriter writer = XmlWriter.Create(builder, settings))
                Save(writer);
            return builder.ToString();
        }

        /// <summary>
        /// Text of root/xpath, "" where the node is missing.
        /// </summary>
        public string ReadSafe(string xpath)
        {
            try
            {
                XmlNode node = SelectSingleNode("root/" + xpath);
                return node == null ? String.Empty : node.InnerText;
            }
            catch (Exception)
            {
                return String.Empty;
            }
        }

        public void Access(ReadWriteMode mode, string xpath, ref string value)
        {
            if (ReadWriteMode.Read == mode)
            {
                XmlNode found = SelectSingleNode("root/" + xpath);
                if (found != null) value = found.InnerText;
                return;
            }
            XmlNode node = this;
            foreach (string name in ("root/" + xpath).Split('/'))
                node = node.SelectSingleNode(name) ?? node.AppendChild(CreateElement(name));
            node.InnerText = value ?? String.Empty;
        }
    }
}
