/*
 * Represents one response entry: an ident, a common name, a display name and a factor string. It
 * converts to and from an XML item element with four named children. The public constructor
 * validates every field, and FromXmlNode, Clone and Default all go through it, but the properties
 * can still be set freely afterwards. Items sort by ident, ignoring case, and count as equal only
 * when all four fields match. A Tag marks an item as edited or added.
 */
using System;
using System.Xml;

namespace Norletec.Instruments.Ppid {
	public class ResponseItem : ICloneable, IEquatable<ResponseItem>, IComparable<ResponseItem>, IComparable {
		/// <summary>
		/// These limits are read by _ThrowOnInvalidParameter. They are public static fields, so
		/// changing one alters validation for every later construction.
		/// </summary>
		public static Int32 MaxCommonNameLength = 30;
		public static Int32 MaxDisplayNameLength = 20;
		public static Single MaxFactor = 10.0f;
		public static Single MinFactor = 0.1f;

		/// <summary>
		/// A missing child makes SelectSingleNode return null, and the InnerText access then
		/// throws. Invalid values throw from the constructor.
		/// </summary>
		public static ResponseItem FromXmlNode(XmlNode node) {
			String ident = node.SelectSingleNode("ident").InnerText;
			String common = node.SelectSingleNode("common").InnerText;
			String display = node.SelectSingleNode("display").InnerText;
			String factor = node.SelectSingleNode("factor").InnerText;

			return new ResponseItem(ident, common, display, factor);
		}

		/// <summary>
		/// Creates the item element in doc but does not append it; the caller must attach the
		/// returned element. FromXmlNode reads the same child names.
		/// </summary>
		public XmlElement ToXmlNode(XmlDocument doc) {
			XmlElement elemItem = doc.CreateElement("item");
			XmlElement elemNode;

			elemNode = doc.CreateElement("ident");
			elemNode.InnerText = this.Ident;
			elemItem.AppendChild(elemNode);

			elemNode = doc.CreateElement("common");
			elemNode.InnerText = this.CommonName;
			elemItem.AppendChild(elemNode);

			elemNode = doc.CreateElement("display");
			elemNode.InnerText = this.DisplayName;
			elemItem.AppendChild(elemNode);

			elemNode = doc.CreateElement("factor");
			elemNode.InnerText = this.Factor;
			elemItem.AppendChild(elemNode);

			return elemItem;
		}

		public String Ident { get; set; }
		public String CommonName { get; set; }
		public String DisplayName { get; set; }
		public String Factor { get; set; }

		// Special flags
		public object Tag { get; set; }
		/// <summary>
		/// Tag is null, the string "edit" or the string "added"; every constructor starts it
		/// cleared.
		/// </summary>
		public void ClearTag() { this.Tag = null; }
		public void SetTagEdit() { this.Tag = "edit"; }
		public Boolean IsTagEdit {
			get {
				if (null == this.Tag) {
					return false;
				}
				if (false == (this.Tag is String)) {
					return false;
				}
				// The type check guards the cast. String == compares content, so any string equal
				// to "edit" matches.
				return ("edit" == (String)this.Tag);
			}
		}

		public void SetTagAdded() { this.Tag = "added"; }
		public Boolean IsTagAdded {
			get {
				if (null == this.Tag) {
					return false;
				}
				if (false == (this.Tag is String)) {
					return false;
				}
				return ("added" == (String)this.Tag);
			}
		}

		/// <summary>
		/// This private constructor skips validation.
		/// </summary>
		ResponseItem() {
			this.ClearTag();
		}

		public ResponseItem(String ident, String common, String display, String factor) {
			// Validation runs before any property is set, so a failing call returns no half-filled
			// object.
			this._ThrowOnInvalidParameter(ident, common, display, factor);
			this.Ident = ident;
			this.CommonName = common;
			this.DisplayName = display;
			this.Factor = factor;
			this.ClearTag();
		}

		/// <summary>
		/// Rebuilds the item through the validating constructor, so the Tag is cleared and not
		/// copied. Fields made invalid after construction make Clone throw.
		/// </summary>
		public Object Clone() {
			return new ResponseItem(this.Ident, this.CommonName, this.DisplayName, this.Factor);
		}

		/// <summary>
		/// Uses ordinal string equality and ignores Tag. Other is dereferenced directly, so it must
		/// not be null.
		/// </summary>
		public Boolean Equals(ResponseItem other) {
			Boolean eq = true;

			eq &= (this.Ident == other.Ident);
			eq &= (this.CommonName == other.CommonName);
			eq &= (this.DisplayName == other.DisplayName);
			eq &= (this.Factor == other.Factor);

			return eq;
		}

		/// <summary>
		/// Orders by Ident alone, invariantly and ignoring case. For example, "cas 1" and "CAS 1"
		/// compare as 0 even though Equals returns false for them.
		/// </summary>
		public Int32 CompareTo(ResponseItem other) {
			StringComparison comparison = StringComparison.InvariantCultureIgnoreCase;
			return String.Compare(this.Ident, other.Ident, comparison);
		}

		public Int32 CompareTo(Object obj) {
			if (obj is ResponseItem) {
				return this.CompareTo((ResponseItem)obj);
			}
			// Null or any other type gives -1, which places this item first.
			return -1;
		}

		/// <summary>
		/// Each read builds a new instance, so callers may modify it freely.
		/// </summary>
		public static ResponseItem Default {
			get { return new ResponseItem("CAS 115-11-7", "Isobutylene", "ISOBUTENE", "1.00"); }
		}

		/// <summary>
		/// The checks run in field order and the first failure throws. Ident has no length limit.
		/// For example, a 31-character common name fails against the limit of 30.
		/// </summary>
		void _ThrowOnInvalidParameter(String ident, String common, String display, String factor) {
			if (String.IsNullOrEmpty(ident)) {
				throw new Exception("Ident must NOT be empty");
			}

			if (String.IsNullOrEmpty(common)) {
				throw new Exception("Common name must NOT be empty");
			}

			if (ResponseItem.MaxCommonNameLength < common.Length) {
				throw new Exception("Invalid Common name length. Maximum is " + ResponseItem.MaxCommonNameLength);
			}

			if (String.IsNullOrEmpty(display)) {
				throw new Exception("Display name must NOT be empty");
			}

			if (ResponseItem.MaxDisplayNameLength < display.Length) {
				throw new Exception("Invalid Display name length. Maximum is " + ResponseItem.MaxDisplayNameLength);
			}

			System.Globalization.NumberStyles styles = System.Globalization.NumberStyles.Float;
			System.Globalization.NumberFormatInfo infos = System.Globalization.NumberFormatInfo.InvariantInfo;

			// Invariant culture with Float style accepts "1.00" in any locale. "1,00" throws a
			// FormatException, and a null factor also throws.
			Single value = Single.Parse(factor, styles, infos);
			Boolean isValid = true;
			// Both bounds are inclusive: "0.1" and "10" pass, while "0.09" and "10.5" fail.
			isValid &= (ResponseItem.MinFactor <= value);
			isValid &= (ResponseItem.MaxFactor >= value);

			if (false == isValid) {
				String format = "Factor\nmust be between {0:F2} and {1:F2}";
				// The limits are formatted with two decimals, and the message contains a line
				// break.
				String message = String.Format(format, ResponseItem.MinFactor, ResponseItem.MaxFactor);
				throw new Exception(message);
			}
		}
	}
}
