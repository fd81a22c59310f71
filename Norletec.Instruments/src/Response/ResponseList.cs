/*
 * Holds a list of response items and converts it between memory and four stored forms. The forms
 * are plain XML (a root element with one child per item), a zip file with one password-protected
 * XML entry per item, device XML text (an itemcount element followed by item0, item1 and so on),
 * and a DeviceXmlFile. The file readers and CreateFromDeviceXml add items through AddSafe, so an
 * item whose display name already appears, compared without case, is dropped; the two text readers
 * keep every item. FileFormat starts as Crypted in every constructor and decides how Save writes
 * the list.
 */
namespace Norletec.Instruments.Response
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Xml;
	using System.Text;
	using System.Diagnostics;

	using Ionic.Zip;

	using Norletec.Instruments;

	[DebuggerDisplay("Count = {Count}")]
	public class ResponseList : List<ResponseItem> ,ICloneable
	{
		//Static

		//File extension
		[System.Xml.Serialization.XmlIgnore]
		public static readonly string FileExtension = ".response";
		[System.Xml.Serialization.XmlIgnore]
		public static readonly string FileXmlExtension = ".xml";

		//File filter when use open or save dialog
		[System.Xml.Serialization.XmlIgnore]
		public static readonly string FileFilterAll = "Response files (*.response)|*.response|Response XML files (*.xml)|*.xml|All file (*.*)|*.*";
		[System.Xml.Serialization.XmlIgnore]
		public static readonly string FileFilterCrypted = "Response files (*.response)|*.response|All file (*.*)|*.*";
		[System.Xml.Serialization.XmlIgnore]
		public static readonly string FileFilterXml = "Response XML files (*.xml)|*.xml|All file (*.*)|*.*";
		//End static


        #region Static Create From/In Device Xml File
        //Better on the norletec 200i device
        //Create From/In device xml file
        public static ResponseList CreateFromDeviceXml(DeviceXmlFile file)
        {
            // Any failure while reading, including inside ResponseItem.ParseDeviceXml, is rethrown
            // as a new Exception with the message "Read response table failed" and the original as
            // its inner exception.
            try
            {
                ResponseList retlst = new ResponseList();
                XmlNode root = file.RootNode;
                foreach (XmlElement nd in root.ChildNodes)
                {
                    // itemcount also starts with "item", so it has to be skipped before the prefix
                    // test below. Its value is never read; the item elements found decide the
                    // count.
                    if ("itemcount" == nd.Name) { continue; }
                    if (nd.Name.StartsWith("item"))
                    {
                        ResponseItem item = ResponseItem.ParseDeviceXml(nd.InnerText);
                        retlst.AddSafe(item);
                    }
                }
                return retlst;
            }
            catch (Exception ex)
            {
                string msg = "Read response table failed";
                throw new Exception(msg, ex);
            }
        }

        /// <summary>
        /// Replaces the whole content of file. After ClearContent, an empty list leaves the file
        /// empty, without even an itemcount entry. Three items give itemcount 3 and entries item0,
        /// item1 and item2, each holding that item's FormatDeviceXml text, which
        /// CreateFromDeviceXml reads back.
        /// </summary>
        public void SaveToDeviceXml(DeviceXmlFile file)
        {
            file.ClearContent();
            if( 0 == this.Count ){ return; }
            file.WriteInt("itemcount", this.Count);
            for(int i=0; i<this.Count; i++)
            {
                ResponseItem item = this[i];
                string text = item.FormatDeviceXml();
                file.WriteString("item" + i, text);
            }
        }
        #endregion

		//Constructors

		public ResponseList()
		{
			// Every constructor marks a new list as Crypted, so Save writes the zip form unless
			// FileFormat is changed.
			FileFormat = ResponseFileFormats.Crypted;
		}
		public ResponseList(ResponseItem item)
		{
			FileFormat = ResponseFileFormats.Crypted;
			this.Add(item);
		}
		public ResponseList(ResponseItem[] items)
			: base(items)
		{
			FileFormat = ResponseFileFormats.Crypted;
		}
		public ResponseList(List<ResponseItem> items)
			: base(items)
		{
			FileFormat = ResponseFileFormats.Crypted;
		}

		// Clone

		#region ICloneable Members
		public object Clone()
		{
			// FileFormat is copied and each item goes through its own Clone; Tag is not carried
			// over.
			ResponseList retval = new ResponseList();
			retval.FileFormat = this.FileFormat;
			foreach (ResponseItem item in this) { retval.Add((ResponseItem)item.Clone()); }
			return retval;
		}
		#endregion
		
		
		//Use for any other functions

		// Members
		public object Tag { get; set; }

		//Functions for dispaly and ident

		//Get display name list
		public List<string> DisplayNames
		{
			get
			{
				List<string> dispnames = new List<string>();
				foreach (ResponseItem item in this) { dispnames.Add(item.Display); }
				return dispnames;
			}
		}

		//Find out the item who has the display name same with display
		public bool ContainsDisplayName(string displayname)
		{
			return (null != this.FindByDisplayName(displayname));
		}

		//Get item by display
		public ResponseItem FindByDisplayName(string displayname)
		{
			// The comparison ignores case, so "Ppm" finds an item shown as "PPM". The first match
			// in list order wins, and null means there is none.
			foreach (ResponseItem item in this)
			{
				if (String.Compare(displayname, item.Display, true) == 0) { return item; }
			}
			return null;
		}

		//Get item by display of another item
		public ResponseItem FindByDisplayName(ResponseItem itemtofind)
		{
			foreach (ResponseItem item in this)
			{
				if (String.Compare(itemtofind.Display, item.Display, true) == 0) { return item; }
			}
			return null;
		}

		//Find out the item who has the ident name same with ident
		public bool ContainsIdent(string ident)
		{
			return (null != this.FindByIdent(ident));
		}

		//Get the item by ident
		public ResponseItem FindByIdent(string ident)
		{
			foreach (ResponseItem item in this)
			{
				if (String.Compare(ident, item.Ident, true) == 0) { return item; }
			}
			return null;
		}

		//Get the item by ident
		public ResponseItem FindByIdent(ResponseItem itemtofind)
		{
			foreach (ResponseItem item in this)
			{
				if (String.Compare(itemtofind.Ident, item.Ident, true) == 0) { return item; }
			}
			return null;
		}

		#region Add safe

		// Only add the item when no item has the same display name
		public void AddSafe(ResponseItem item)
		{
			// A repeated display name is skipped silently, so the caller cannot tell from this
			// call whether item was added.
			if (!this.ContainsDisplayName(item.Display))
			{
				Add(item);
			}
		}
		public void AddSafe(ResponseList col)
		{
			foreach (ResponseItem item in col)
			{
				this.AddSafe(item);
			}
		}
		public void AddSafe(List<ResponseItem> list)
		{
			foreach (ResponseItem item in list)
			{
				this.AddSafe(item);
			}
		}
		public void AddSafe(ResponseItem[] items)
		{
			foreach (ResponseItem item in items)
			{
				this.AddSafe(item);
			}
		}
		
		#endregion

		//Remove element from list with a default item safe process
		public void RemoveSafe(ResponseItem item)
		{
			// The default item is never removed. A removal that leaves the list empty adds the
			// default item back.
			ResponseItem defitem = ResponseItem.Default;
			if (defitem.Equals(item)) { return; }

			Remove(item);
			if (0 == this.Count)
			{
				this.AddSafe(defitem);
			}
		}


		//Update item information
		public void Update(ResponseItem itemtoupdate, ResponseItem updatedata)
		{
			// Every item equal to itemtoupdate is changed in place, keeping the same object. Only
			// Ident, Display, Description and Factor are copied.
			foreach (ResponseItem item in this)
			{
				if (item.Equals(itemtoupdate))
				{
					item.Ident = updatedata.Ident;
					item.Display = updatedata.Display;
					item.Description = updatedata.Description;
					item.Factor = updatedata.Factor;
				}
			}
		}

		//Compare with other ResponseItem
		public bool ContainsItem(ResponseItem item)
		{
			// Looks up by Ident ignoring case, then requires full Equals, so an item with the same
			// ident but different data counts as absent.
			ResponseItem otheritem = this.FindByIdent(item);
			if (null == otheritem) { return false; }
			else { return otheritem.Equals(item); }
		}

		#region File
		//File format
		[System.Xml.Serialization.XmlIgnore]
		public ResponseFileFormats FileFormat { get; set; }

		/// <summary>
		/// The form is picked by content, not by extension: any zip file is read as the zip form,
		/// and everything else as plain XML.
		/// </summary>
		public static ResponseList Create(string path)
		{
			if (ZipFile.IsZipFile(path))
			{
				return CreateFromZip(path);
			}
			else
			{
				return CreateFromXml(path);
			}
		}

		public void Save(string path)
		{
			// Any FileFormat other than Crypted or Xml throws NorletecException before anything is
			// written.
			if (ResponseFileFormats.Crypted == this.FileFormat)
			{
				SaveToZip(path);
			}
			else if (ResponseFileFormats.Xml == this.FileFormat)
			{
				SaveToXml(path);
			}
			else
			{
				string msg = "Unsupport file format";
				throw new NorletecException(msg);
			}
		}

		/// <summary>
		/// Each entry is extracted into the temp folder, using its own file name as the password,
		/// read with CreateFromXml and then deleted. The entries' items are merged through AddSafe,
		/// so a display name already read from an earlier entry is dropped.
		/// </summary>
		public static ResponseList CreateFromZip(string path)
		{
			ResponseList retlst = new ResponseList();

			if (!ZipFile.IsZipFile(path))
			{
				string msg = "Invalid file format in " + path;
				throw new NorletecException(msg);
			}

			// Save the zip file to temp folder.
			string zipFilePath = System.IO.Path.GetTempPath();
			string zipXmlFile = string.Empty;
			string curpath = System.IO.Directory.GetCurrentDirectory();
			try
			{
				// The current directory is process-wide. It is moved to the temp folder so the
				// bare entry names used by CreateFromXml and File.Delete resolve there, and the
				// finally block moves it back.
				Directory.SetCurrentDirectory(zipFilePath);
				using (ZipFile zip1 = new ZipFile(path))
				{
					foreach (ZipEntry ent in zip1.Entries)
					{
						// An entry whose name resolves outside the temp folder, such as
						// "..\x.xml", fails the whole read before that entry is extracted.
						if (!IsInsideFolder(zipFilePath, ent.FileName))
						{
							string msg = "Invalid entry name in " + path;
							throw new NorletecException(msg);
						}
						zipXmlFile = ent.FileName;
						string pw = zipXmlFile;
						// true overwrites an existing temp file of the same name; the password
						// matches the one SaveToZip sets for this entry.
						ent.ExtractWithPassword(zipFilePath, true, pw);

						ResponseList tempResponsePack = CreateFromXml(zipXmlFile);
						File.Delete(zipXmlFile);
						retlst.AddSafe(tempResponsePack);
					}
				}
				
				retlst.FileFormat = ResponseFileFormats.Crypted;

				return retlst;
			}
			finally
			{
				// zipXmlFile still names the last entry here, so a file left on disk by a failure
				// is removed.
				if (File.Exists(zipXmlFile)) { File.Delete(zipXmlFile); }
				
				Directory.SetCurrentDirectory(curpath);
			}
		}

		/// <summary>
		/// Resolves both paths fully and requires the entry path to begin with the folder path plus
		/// a trailing separator. That separator keeps a sibling such as Temp2 from passing as
		/// inside Temp. Case is ignored in the test.
		/// </summary>
		private static bool IsInsideFolder(string folder, string name)
		{
			string basePath = Path.GetFullPath(folder);
			if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString())) { basePath += Path.DirectorySeparatorChar; }
			string fullPath = Path.GetFullPath(Path.Combine(basePath, name));
			return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Writes each item as its own one-item XML file named Ident.xml in the temp folder and
		/// adds it to the zip. DotNetZip applies Password to the entries added after it is set, so
		/// each entry gets its own file name as its password. Temp files are deleted and the
		/// current directory is restored even when saving fails.
		/// </summary>
		public void SaveToZip(string path)
		{
			// Save the zip file to temp folder.
			string zipFilePath = System.IO.Path.GetTempPath();
			string zipXmlFile = string.Empty;
			List<string> zipXmlFiles = new List<string>();
			string curpath = System.IO.Directory.GetCurrentDirectory();
			try
			{
				Directory.SetCurrentDirectory(zipFilePath);
				using (ZipFile zip = new ZipFile())
				{
					foreach (ResponseItem item in this)
					{
						ResponseList tempResponsePack = new ResponseList();
						tempResponsePack.Add(item);
						zipXmlFile = item.Ident + ".xml";
						tempResponsePack.SaveToXml(zipXmlFile);
						zipXmlFiles.Add(zipXmlFile);
						zip.Password = zipXmlFile;
						zip.AddFile(zipXmlFile);
					}
					// path is used as given, and the current directory is now the temp folder, so
					// a relative path lands there.
					zip.Save(path);
				}
			}
			finally
			{
				foreach (string file in zipXmlFiles) { if (File.Exists(file)) { File.Delete(file); } }
				Directory.SetCurrentDirectory(curpath);
			}
		}

		public static ResponseList CreateFromXml(string path)
		{
			ResponseList result = new ResponseList();

			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(path);

			// Expects a top element named root. Each child element becomes one item through
			// ResponseItem.ParseXml, with display-name repeats dropped. The null resolver keeps
			// external DTDs and entities from being fetched.
			XmlNode root = doc.SelectSingleNode("root");
			foreach (XmlElement nd in root.ChildNodes)
			{
				ResponseItem thisItem = ResponseItem.ParseXml(nd);
				result.AddSafe(thisItem);
			}

			return result;
		}
		public void SaveToXml(string path)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("root");
			doc.AppendChild(root);

			foreach (ResponseItem item in this)
			{
				XmlElement msg = item.FormatXml(doc);
				root.AppendChild(msg);
			}
			doc.Save(path);
		}

		/// <summary>
		/// Unlike CreateFromDeviceXml, every child other than itemcount is parsed whatever its
		/// name, and items are added with Add, so repeated display names are kept.
		/// </summary>
		public static ResponseList FromDeviceXmlText(string text)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(text);
			XmlNode root = doc.SelectSingleNode("root");
			ResponseList result = new ResponseList();

			foreach (XmlNode nd in root.ChildNodes)
			{
                if ("itemcount" == nd.Name) { continue; }
				ResponseItem thisItem = ResponseItem.ParseDeviceXml(nd.InnerText);
				result.Add(thisItem);
			}

			return result;
		}

		/// <summary>
		/// Builds the layout SaveToDeviceXml writes: itemcount, then item0 to itemN-1. An empty
		/// list yields only itemcount 0. The text is indented and has no XML declaration.
		/// </summary>
		public string ToDeviceXmlText()
		{
			XmlDocument doc = new XmlDocument();

			doc.PreserveWhitespace = true;
			XmlElement root = doc.CreateElement("root");
			doc.AppendChild(root);

			XmlElement itemCount = doc.CreateElement("itemcount");
			itemCount.InnerText = this.Count.ToString();
			root.AppendChild(itemCount);

			for(int i=0; i<this.Count; i++)
			{
				XmlElement item = doc.CreateElement("item" + i);
				root.AppendChild(item);
				item.InnerText = this[i].FormatDeviceXml();
			}

			StringBuilder sb = new StringBuilder();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Encoding = System.Text.Encoding.ASCII;
			settings.Indent = true;
			settings.OmitXmlDeclaration = true;
			using (XmlWriter writer = XmlWriter.Create(sb, settings))
			{
				doc.Save(writer);
				string text = sb.ToString();
				return text;
			}
		}

		/// <summary>
		/// Reads the SaveToXml layout from a string; items are added with Add, so repeated display
		/// names are kept.
		/// </summary>
		public static ResponseList FromXmlText(string text)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(text);
			XmlNode root = doc.SelectSingleNode("root");
			ResponseList result = new ResponseList();

			foreach (XmlElement nd in root.ChildNodes)
			{
				ResponseItem thisItem = ResponseItem.ParseXml(nd);
				result.Add(thisItem);
			}

			return result;
		}
		#endregion
	}

}
