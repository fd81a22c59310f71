/*
 * Holds an ordered list of tag text items and moves it between memory and four stores: a plain XML
 * file with a root of item elements, a zip archive with one XML file per item, a device XML file
 * of numbered item keys plus an itemcount, and the same device layout as an XML string. FileFormat
 * records which kind of file a list came from, so Create followed by Save writes back the same
 * kind of file. Three of the four readers add through AddSafe, which keeps only the first item of
 * each name, compared without case. The zip paths switch the process's current directory to the
 * temp folder and restore it in finally.
 */
namespace Norletec.Instruments.TagText
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Xml;
    using System.Xml.Serialization;
    using System.Text;
	using System.Diagnostics;

	using Ionic.Zip;

	// This class is corresponding to the XML structure.
	[DebuggerDisplay("Count = {Count}")]
	public class TagTextList : List<TagTextItem>, ICloneable
	{
		//Static
		//File extension
		[XmlIgnore]
		public static readonly string FileExtension = ".tagtext";
		[XmlIgnore]
		public static readonly string FileXmlExtension = ".xml";


		//File filter when use open or save dialog
		[XmlIgnore]
		public static readonly string FileFilterAll = "TagText files (*.tagtext)|*.tagtext|TagText XML files (*.xml)|*.xml|All file (*.*)|*.*";
		/// <summary>
		/// Same pipe-separated description and pattern pairs as FileFilterAll, without the XML
		/// entry.
		/// </summary>
		[XmlIgnore]
		public static readonly string FileFilterCrypted = "TagText files (*.tagtext)|*.tagtext|All file (*.*)|*.*";
		[XmlIgnore]
		public static readonly string FileFilterXml = "TagText XML files (*.xml)|*.xml|All file (*.*)|*.*";
		//End static


		//Constructors

		public TagTextList() { FileFormat = TagTextFileFormats.Xml;}
		/// <summary>
		/// Every constructor starts with FileFormat Xml, so a new list saves as plain XML until a
		/// reader or caller changes it.
		/// </summary>
		public TagTextList(TagTextItem item)
		{
			FileFormat = TagTextFileFormats.Xml;
			this.Add(item);
		}
		public TagTextList(TagTextItem[] items)
			: base(items)
		{
			FileFormat = TagTextFileFormats.Xml;
		}
		public TagTextList(List<TagTextItem> items)
			: base(items)
		{
			FileFormat = TagTextFileFormats.Xml;
		}

		#region ICloneable Members

		/// <summary>
		/// Copies each item through TagTextItem.Clone and keeps FileFormat; Tag is not copied, so
		/// the clone starts with Tag null.
		/// </summary>
		public object Clone()
		{
			TagTextList retval = new TagTextList();
			retval.FileFormat = this.FileFormat;
			foreach (TagTextItem item in this) { retval.Add((TagTextItem)item.Clone()); }
			return retval;
		}
		#endregion

		// Members
		public object Tag { get; set; }
		
		/// <summary>
		/// All tag text names in list
		/// </summary>
		public List<String> Names
		{
			get
			{
				// Builds a new list on each read, in list order; changing the returned list does
				// not change this one.
				List<String> names = new List<String>();
				foreach (TagTextItem item in this) { names.Add(item.Name); }
				return names;
			}
		}

		public bool ContainsName(String name)
		{
			return (null != this.FindByName(name));
		}

		public TagTextItem FindByName(String name)
		{
			foreach (TagTextItem item in this)
			{
				// The third argument true makes the match ignore case, so "manual" finds "Manual";
				// the first match in list order wins.
				if (String.Compare(name, item.Name, true) == 0) { return item; }
			}
			return null;
		}

		/// <summary>
		/// Same search keyed on itemtofind.Name; StoreName is not compared.
		/// </summary>
		public TagTextItem FindByName(TagTextItem itemtofind)
		{
			foreach (TagTextItem item in this)
			{
				if (String.Compare(itemtofind.Name, item.Name, true) == 0) { return item; }
			}
			return null;
		}


		#region Add safe that can avoid add repeated tag text to list

		public void AddSafe(TagTextItem item)
		{
			// Names are compared without case, so adding ("manual", "x") to a list holding
			// ("Manual", "manual") leaves the list unchanged and the earlier item is kept.
			if (!this.ContainsName(item.Name)) { Add(item); }
		}

		public void AddSafe(TagTextList col)
		{
			foreach (TagTextItem item in col) { this.AddSafe(item); }
		}

		public void AddSafe(List<TagTextItem> list)
		{
			foreach (TagTextItem item in list) { this.AddSafe(item); }
		}

		public void AddSafe(TagTextItem[] items)
		{
			foreach (TagTextItem item in items) { this.AddSafe(item); }
		}
		#endregion

		//Member
		[XmlIgnore]
		public TagTextFileFormats FileFormat { get; set; }

		//Static create tag text list
		public static TagTextList Create(string path)
		{
			// Chooses the reader by the file's content, not its extension, so a zip saved under
			// .xml still loads as a zip.
			if (ZipFile.IsZipFile(path))
			{
				return CreateFromZip(path);
			}
			else
			{
				return CreateFromXml(path);
			}
		}

		//Save tag text list to file
		public void Save(string path)
		{
			// Any FileFormat other than Crypted or Xml throws NorletecException.
			if (TagTextFileFormats.Crypted == this.FileFormat)
			{
				SaveToZip(path);
			}
			else if (TagTextFileFormats.Xml == this.FileFormat)
			{
				SaveToXml(path);
			}
			else
			{
				string msg = "Unsupport file format";
				throw new NorletecException(msg);
			}
		}
		//Create tag text list from zip file
		public static TagTextList CreateFromZip(string path)
		{
			TagTextList retlst = new TagTextList();

			if (!ZipFile.IsZipFile(path))
			{
				string msg = "Invalid file format in " + path;
				throw new NorletecException(msg);
			}

			// Save the zip file to temp folder.
			string tempFolder = System.IO.Path.GetTempPath();
			string zipXmlFile = string.Empty;
			string curpath = System.IO.Directory.GetCurrentDirectory();
			try
			{
				// Entry names and the extracted file are relative paths, so they resolve inside
				// the temp folder while it is the current directory.
				Directory.SetCurrentDirectory(tempFolder);
				using (ZipFile zip = new ZipFile(path))
				{
					foreach (ZipEntry ent in zip.Entries)
					{
						// Each entry name must resolve inside the temp folder; otherwise the whole
						// load stops with NorletecException.
						if (!IsInsideFolder(tempFolder, ent.FileName))
						{
							string msg = "Invalid entry name in " + path;
							throw new NorletecException(msg);
						}
						zipXmlFile = ent.FileName;
						string pw = zipXmlFile;
						// The password is the entry's own file name, matching SaveToZip, which
						// sets zip.Password to each file name before adding that file.
						ent.ExtractWithPassword(tempFolder, true, pw);

						// Each entry holds its own XML list; its items merge through AddSafe, so a
						// name already read from an earlier entry is skipped.
						TagTextList tempTagTextPack = CreateFromXml(zipXmlFile);
						File.Delete(zipXmlFile);
						retlst.AddSafe(tempTagTextPack);
					}
				}
				
				// Marks the list Crypted so a later Save writes a zip again.
				retlst.FileFormat = TagTextFileFormats.Crypted;

				return retlst;
			}
			finally
			{
				// Removes the last extracted file if a failure left it behind, then restores the
				// caller's current directory.
				if (File.Exists(zipXmlFile)) { File.Delete(zipXmlFile); }
				
				Directory.SetCurrentDirectory(curpath);
			}
		}
		private static bool IsInsideFolder(string folder, string name)
		{
			// Appending the separator makes the prefix test stop at a folder boundary, so
			// "C:\Temp2\x" does not pass as inside "C:\Temp\".
			string basePath = Path.GetFullPath(folder);
			if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString())) { basePath += Path.DirectorySeparatorChar; }
			string fullPath = Path.GetFullPath(Path.Combine(basePath, name));
			// GetFullPath has already resolved any ".." in name, so "..\a.xml" lands in the temp
			// folder's parent and returns false.
			return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
		}

		//Save tag text list to zip file
		public void SaveToZip(string path)
		{
			// Save the zip file to temp folder.
			string tempFolder = System.IO.Path.GetTempPath();
			string zipXmlFile = string.Empty;
			List<string> zipXmlFiles = new List<string>();
			string curpath = System.IO.Directory.GetCurrentDirectory();
			try
			{
				Directory.SetCurrentDirectory(tempFolder);
				using (ZipFile zip = new ZipFile())
				{
					foreach (TagTextItem item in this)
					{
						// Each item is written as a one-item XML list named "TagText.<Name>.xml"
						// in the temp folder.
						TagTextList tempTagTextPack = new TagTextList();
						tempTagTextPack.Add(item);
						zipXmlFile = "TagText." + item.Name + ".xml";
						tempTagTextPack.SaveToXml(zipXmlFile);
						zipXmlFiles.Add(zipXmlFile);
						// The password is set before AddFile so the entry added next uses its own
						// file name as password, which CreateFromZip relies on.
						zip.Password = zipXmlFile;
						zip.AddFile(zipXmlFile);
					}
					zip.Save(path);
				}
			}
			finally
			{
				// Deletes the temporary XML files whether the archive was saved or a step failed,
				// then restores the current directory.
				foreach (string file in zipXmlFiles) { if (File.Exists(file)) { File.Delete(file); } }
				Directory.SetCurrentDirectory(curpath);
			}
		}

        #region Static Create From/In Device Xml File
        //Better on the norletec 200i device
        //Create From/In device xml file
        public static TagTextList CreateFromDeviceXml(DeviceXmlFile file)
        {
            try
            {
                TagTextList retlst = new TagTextList();
                XmlNode root = file.RootNode;
                foreach (XmlElement nd in root.ChildNodes)
                {
                    // The count entry is skipped; only children whose names start with "item" are
                    // parsed, and AddSafe drops duplicate names.
                    if ("itemcount" == nd.Name) { continue; }
                    if (nd.Name.StartsWith("item"))
                    {
                        TagTextItem item = TagTextItem.ParseDeviceXml(nd.InnerText);
                        retlst.AddSafe(item);
                    }
                }
                return retlst;
            }
            catch (Exception ex)
            {
                string msg = "Read tagtext table failed";
                throw new Exception(msg, ex);
            }
        }
        #endregion

        public void SaveToDeviceXml(DeviceXmlFile file)
        {
            // Clears the file first, so an empty list leaves it with no itemcount and no items.
            file.ClearContent();
            if( 0 == this.Count ){ return; }
            // Keys run item0 to itemN-1, each holding "name;storename"; two items give itemcount
            // 2, item0 and item1.
            file.WriteInt("itemcount", this.Count);
            for(int i=0; i<this.Count; i++)
            {
                TagTextItem item = this[i];
                string text = item.FormatDeviceXml();
                file.WriteString("item" + i, text);
            }
        }

		#region XML
	
		//Static create tag text list from xml file
		public static TagTextList CreateFromXml(string path)
		{
			TagTextList result = new TagTextList();

			XmlDocument doc = new XmlDocument();
			// With no resolver set, the document loads without fetching external resources.
			doc.XmlResolver = null;
			doc.Load(path);

			// Every child of root is read as an item with Name and Storename children; a later
			// item with a name already seen is dropped.
			XmlNode root = doc.SelectSingleNode("root");
			foreach (XmlElement nd in root.ChildNodes)
			{
				TagTextItem thisitem = TagTextItem.ParseXml(nd);
				result.AddSafe(thisitem);
			}

			return result;
		}

		// Save tag text list to xml file
		public void SaveToXml(string path)
		{
			// Writes root with one item element per list entry, in list order and without removing
			// duplicates.
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("root");
			doc.AppendChild(root);

			foreach (TagTextItem item in this)
			{
				XmlElement xe = item.FormatXml(doc);
				root.AppendChild(xe);
			}
			doc.Save(path);
		}
		#endregion


		#region Convert to string

		public string ToDeviceXmlText()
		{
			XmlDocument doc = new XmlDocument();

			// Builds the same item0, item1 layout as SaveToDeviceXml, but without an itemcount
			// element.
			doc.PreserveWhitespace = true;
			XmlElement root = doc.CreateElement("root");
			doc.AppendChild(root);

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
			// The text is indented and has no XML declaration, so it holds only the root element.
			using (XmlWriter writer = XmlWriter.Create(sb, settings))
			{
				doc.Save(writer);
				string text = sb.ToString();
				return text;
			}
		}

		public static TagTextList FromDeviceXmlText(string text)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(text);
			XmlNode root = doc.SelectSingleNode("root");
			TagTextList result = new TagTextList();

			// Unlike CreateFromDeviceXml, every other child is parsed whatever its name, Add keeps
			// duplicate names, and ParseDeviceXml errors propagate unwrapped.
			foreach (XmlNode nd in root.ChildNodes)
			{
				// The count that SaveToDeviceXml writes beside the items is no item.
				if (nd.Name == "itemcount") continue;
				TagTextItem thisItem = TagTextItem.ParseDeviceXml(nd.InnerText);
				result.Add(thisItem);
			}

			return result;
		}
		
		#endregion
	}

}
