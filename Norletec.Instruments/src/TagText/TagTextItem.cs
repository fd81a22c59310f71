using System.Xml;
using System.Xml.Serialization;
using System;

namespace Norletec.Instruments.TagText
{
    // This class is corresponding to the XML structure.
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("{Name} {StoreName}")]
	public class TagTextItem : ICloneable, IEquatable<TagTextItem>, IComparable<TagTextItem>, IComparable
	{
        public static readonly string TagMark = "marked"; //Item marked

		// Constructors
		public String Name { get; set; }
		public String StoreName { get; set; }

		private TagTextItem() { }

		public TagTextItem(String name, String storename)
		{
			Name = name;
			StoreName = storename;
		}

		/// <summary>
		/// Clone this tag text
		/// </summary>
		/// <returns> New tag text object</returns>
		public Object Clone()
		{
			TagTextItem result = new TagTextItem(this.Name, this.StoreName);
			return result;
		}


		#region IEquatable<TagText> Members
		
		/// <summary>
		/// Compare whether two tag texts are same
		/// </summary>
		/// <param name="other"> Other tag text</param>
		/// <returns> true: Same one;  false: not same </returns>
		public Boolean Equals(TagTextItem other)
		{
			Boolean retval = true;
			retval &= (this.Name == other.Name);
			retval &= (this.StoreName == other.StoreName);
			return retval;
		}
		#endregion

		#region IComparable<TagText> Members

		public Int32 CompareTo(TagTextItem other)
		{
			StringComparison comparisonType = StringComparison.InvariantCultureIgnoreCase;
			return String.Compare(this.StoreName, other.StoreName, comparisonType);
		}
		#endregion

		#region IComparable Members

		public Int32 CompareTo(Object obj)
		{
			if (obj is TagTextItem) { return CompareTo((TagTextItem)obj); }
			return -1;
		}
		#endregion


		public static TagTextItem Default { get { return new TagTextItem("Manual", "manual"); } }
		public static TagTextItem Empty { get { return new TagTextItem("", ""); } }

		[XmlIgnore]
		public object Tag { get; set; }
		public void ClearTag() { Tag = null; }
		public void SetTagMark() { Tag = TagMark; }
		public bool IsTagMark
		{
			get
			{
				if (null == Tag) { return false; }
				if ((Tag is string) == false) { return false; }
				return TagMark == (string)Tag;
			}

		}


		#region XML


        /// <summary>
        /// Save this value to xml element
        /// </summary>
        /// <param name="doc">Document</param>
        /// <returns>Xml element</returns>
        public XmlElement FormatXml(XmlDocument doc)
        {
            XmlElement item = doc.CreateElement("item");

            XmlElement xmlName = doc.CreateElement("Name");
            item.AppendChild(xmlName);
            xmlName.InnerText = this.Name;

            xmlName = doc.CreateElement("Storename");
            item.AppendChild(xmlName);
            xmlName.InnerText = this.StoreName;

            return item;
        }

        /// <summary>
        ///  Read xml element to get one tag text value
        /// </summary>
        /// <param name="node">Xml element</param>
        /// <returns> Tag text value</returns>
        public static TagTextItem ParseXml(XmlElement node)
        {
            try
            {
                String name = node.SelectSingleNode("Name").InnerText;
                String storename = node.SelectSingleNode("Storename").InnerText;
                TagTextItem result = new TagTextItem(name, storename);
                return result;
            }
            catch (Exception ex)
            {
                string msg = "Parse xml tag text item failed";
                string details = node.InnerXml;
                throw new NorletecException(msg, details, ex);
            }
        }
		#endregion


		#region Device Xml - Better on the norletec 200i device

		//Format name and value differect with ';'
		//e.g: name;storename
		public string FormatDeviceXml()
		{
			string fmt = "{0};{1}";
			return String.Format(fmt, this.Name, this.StoreName);
		}

		public static TagTextItem ParseDeviceXml(String xmltext)
		{
			try
			{
				String[] nameval = xmltext.Split(';');
				if (2 != nameval.Length) { throw new FormatException("Invalid xml text format"); }
				TagTextItem result = new TagTextItem(nameval[0], nameval[1]);
				return result;
			}
			catch (Exception ex)
			{
				string msg = "Parse tag text item failed with '" + xmltext + "'";
				throw new Exception(msg, ex);
			}
		}
		#endregion


	}
}
