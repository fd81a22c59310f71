/*
 * A multi-line text box for XML text. With AllowXmlFormatting, well-formed XML that is set as Text
 * is shown indented; any other text is shown as it is.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace Norletec.Gui
{
	public class XmlEditControl : TextBox
	{
		public XmlEditControl()
		{
			Multiline = true;
			ScrollBars = ScrollBars.Both;
			WordWrap = false;
			AcceptsReturn = true;
			AcceptsTab = true;
		}

		public bool AllowXmlFormatting { get; set; }

		public override string Text
		{
			get { return base.Text; }
			set { base.Text = AllowXmlFormatting ? _Format(value) : value; }
		}

		private static string _Format(string text)
		{
			try {
				XmlDocument document = new XmlDocument { XmlResolver = null };
				document.LoadXml(text);
				StringBuilder builder = new StringBuilder();
				XmlWriterSettings settings = new XmlWriterSettings { Indent = true, IndentChars = "  ", OmitXmlDeclaration = true, NewLineChars = "\r\n" };
				using (XmlWriter writer = XmlWriter.Create(builder, settings))
					document.Save(writer);
				return builder.ToString();
			} catch (Exception) {
				return text;
			}
		}
	}
}
