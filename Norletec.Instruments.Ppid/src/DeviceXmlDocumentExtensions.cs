/*
 * Extends the device XML document to read or write a whole response item at one XPath. The item's
 * four fields are copied to locals, each is accessed under its own child path, and a new item is
 * built from the results.
 */
using System.Windows.Forms;
using Norletec.Office.Files;

namespace Norletec.Instruments.Ppid
{
    public static class DeviceXmlDocumentExtensions
    {
        #region Public class methods

        public static void Access(this DeviceXmlDocument doc, ReadWriteMode mode, string xpath, ref ResponseItem item)
        {
            var ident = item.Ident;
            var displayname = item.DisplayName;
            var commonname = item.CommonName;
            var factor = item.Factor;

            doc.Access(mode, xpath + "/ident",  ref ident);
            doc.Access(mode, xpath + "/display", ref displayname);
            doc.Access(mode, xpath + "/common", ref commonname);
            doc.Access(mode, xpath + "/factor", ref factor);

            // The caller's reference is replaced with a new instance in every mode, including
            // write.
            item = new ResponseItem(ident, commonname, displayname, factor);
        }

        #endregion
    }
}
