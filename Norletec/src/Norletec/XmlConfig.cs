/*
 * The program's settings document. LoadProgramDefault reads the settings file from the user folder
 * (an empty document where there is none), SaveFile writes it back. Each Access form reads a value
 * only where its node is present, so the caller's value stays otherwise, and writes it creating the
 * path; a section and a name make the path section + "/" + name. Values are stored as invariant text.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Norletec
{
	public class XmlConfig
	{
		XmlDocument _Document;
		string _Path;

		public XmlConfig()
		{
			_Document = new XmlDocument { XmlResolver = null };
			_Document.LoadXml("<config/>");
		}

		public void LoadProgramDefault()
		{
			_Path = Path.Combine(Program.UserFolder, Program.ExecutableFileTitle + ".config.xml");
			_Document.LoadXml("<config/>");
			if (File.Exists(_Path))
				_Document.Load(_Path);
		}

		public void SaveFile()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(_Path));
			_Document.Save(_Path);
		}

		public void Access(ReadWriteMode mode, string xpath, ref string value)
		{
			if (mode == ReadWriteMode.Write) {
				XmlNode node = _Document.DocumentElement;
				foreach (string name in xpath.Split('/')) {
					XmlNode child = node.SelectSingleNode(name);
					node = child ?? node.AppendChild(_Document.CreateElement(name));
				}
				node.InnerText = value ?? String.Empty;
			} else {
				XmlNode node = _Document.DocumentElement.SelectSingleNode(xpath);
				if (node != null) value = node.InnerText;
			}
		}

		public void Access(ReadWriteMode mode, string xpath, ref bool value)
		{
			string text = value ? "true" : "false";
			Access(mode, xpath, ref text);
			bool parsed;
			if (bool.TryParse(text, out parsed)) value = parsed;
		}

		public void Access(ReadWriteMode mode, string xsection, string name, ref string value)
		{
			Access(mode, xsection + "/" + name, ref value);
		}

		public void Access(ReadWriteMode mode, string xsection, string name, ref int value)
		{
			string text = value.ToString(CultureInfo.InvariantCulture);
			Access(mode, xsection + "/" + name, ref text);
			int parsed;
			if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out parsed)) value = parsed;
		}

		public void Access(ReadWriteMode mode, string xsection, string name, CheckBox box)
		{
			bool value = box.Checked;
			Access(mode, xsection + "/" + name, ref value);
			box.Checked = value;
		}
	}
}
