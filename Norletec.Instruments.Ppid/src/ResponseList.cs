/*
 * A list of response items that round-trips through a device XML document. ParseFromXml builds one
 * item from each child of the document's root node, and FormatToXml writes each item back under a
 * new "root" element in list order. Lookups by display name or ident compare case-insensitively
 * and return the first match or null. Equality checks the count and then membership, ignoring
 * order, and Clone copies each item.
 */
using System;
using System.Xml;
using System.Linq;
using System.Collections.Generic;

namespace Norletec.Instruments.Ppid
{
    public class ResponseList : List<ResponseItem>, IEquatable<ResponseList>, ICloneable
    {
        /// <summary>
        /// Column headers in table order: ident, common name, display name, factor.
        /// </summary>
        public static readonly string[] ColumnNames = new string[] { "Ident", "Common name", "Display", "Factor" };

        #region Public class methods

        public static ResponseList ParseFromXml(DeviceXmlDocument doc)
        {
            var instance = new ResponseList();

            foreach(XmlNode node in doc.RootNode)
            {
                var item = ResponseItem.FromXmlNode(node);
                instance.Add(item);
            }
            return instance;
        }

        public DeviceXmlDocument FormatToXml()
        {
            var doc = new DeviceXmlDocument();
            var rootnode = doc.CreateElement("root");
            doc.AppendChild(rootnode);
            foreach(ResponseItem item in this)
            {
                var node = item.ToXmlNode(doc);
                rootnode.AppendChild(node);
            }
            return doc;
        }

        public List<string> DisplayNames
        {
            get
            {
                var names = new List<string>();
                foreach(ResponseItem item in this)
                    names.Add(item.DisplayName);
                return names;
            }
        }

        public bool ContainsDisplayName(string displayname)
        {
            return null != FindByDisplayName(displayname);
        }

        public ResponseItem FindByDisplayName(string displayname)
        {
            // A case-insensitive compare, so "Abc" finds "ABC"; with duplicate names the earlier
            // item wins.
            foreach(ResponseItem item in this)
                if(0 == String.Compare(displayname, item.DisplayName, true))
                    return item;
            return null;
        }

        public ResponseItem FindByDisplayName(ResponseItem itemtofind)
        {
            foreach(ResponseItem item in this)
                if(0 == String.Compare(itemtofind.DisplayName, item.DisplayName, true))
                    return item;
            return null;
        }

        public bool ContainsIdent(string ident)
        {
            return null != FindByIdent(ident);
        }

        public ResponseItem FindByIdent(string ident)
        {
            foreach(ResponseItem item in this)
                if(0 == string.Compare(ident, item.Ident, true))
                    return item;
            return null;
        }

        public ResponseItem FindByIdent(ResponseItem itemtofind)
        {
            foreach(ResponseItem item in this)
                if(0 == string.Compare(itemtofind.Ident, item.Ident, true))
                    return item;
            return null;
        }

        public bool ContainsItem(ResponseItem item)
        {
            // Finds the entry by ident first and then requires full equality, so an item whose
            // ident is present but whose other fields differ gives false.
            var other = FindByIdent(item);
            if(other == null)
                return false;
            return other.Equals(item);
        }

        #endregion

        #region IEquatable Members

        public bool Equals(ResponseList other)
        {
            // Different counts fail at once; otherwise every item must be found through
            // List.Contains, which uses the items' Equals.
            if(Count != other.Count)
                return false;

            foreach(ResponseItem item in this)
                if(!other.Contains(item))
                    return false;

            return true;
        }

        #endregion

        #region ICloneable Members

        public object Clone()
        {
            var ret = new ResponseList();
            // Each item is copied through its own Clone, so the new list does not hold this list's
            // item references.
            foreach(ResponseItem item in this)
                ret.Add((ResponseItem)item.Clone());
            return ret;
        }


        #endregion
    }
}
