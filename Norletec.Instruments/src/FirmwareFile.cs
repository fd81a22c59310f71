/*
 * Loads a firmware image from disk, either a plain S-record text file or a password-protected zip
 * archive holding one S-record entry and a FirmwareDesc.xml description. It exposes the S3 data
 * lines and the description fields. Open is the only way to create an instance: it fills SrecLines
 * and, for archives, HeaderXml, which the property getters then query. Archive entries are
 * unpacked into a fresh temporary folder that is removed afterwards, and failures after the
 * existence check are wrapped in a NorletecException.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using Ionic.Zip;

namespace Norletec.Instruments
{
    /// <summary>
    /// Provides access to NORLETEC firmware files
    /// </summary>
    public class FirmwareFile : IDisposable
    {

        #region Firmware properties

        /// <summary>
        /// Returns empty when no header document exists and null when the document lacks
        /// desc/device; for a .srec file the header stays an empty document, so this yields null.
        /// </summary>
        public string Device
        {
            get
            {
                if (null == HeaderXml) return String.Empty;
                var node = HeaderXml.SelectSingleNode("desc/device");
                if (null == node) return null;
                return node.InnerText;
            }
        }

        public string Software
        {
            get
            {
                if (null == HeaderXml) return String.Empty;
                var node = HeaderXml.SelectSingleNode("desc/software");
                if (null == node) return null;
                return node.InnerText;
            }
        }

        public string Hardware
        {
            get
            {
                // Returns the first entry of the descending list, or null when the description
                // names no hardware.
                var hardwares = HardwareList;
                if (0 == hardwares.Count) return null;
                return hardwares[0];
            }
        }

        public List<string> HardwareList
        {
            get
            {
                // Sorted with the default string comparer and then reversed, giving descending
                // order: "A1", "B2", "A10" becomes "B2", "A10", "A1".
                var list = new List<string>();
                if (null == HeaderXml) return list;
                var nodes = HeaderXml.SelectNodes("desc/hardware");
                foreach (XmlNode node in nodes) list.Add(node.InnerText);
                list.Sort();
                list.Reverse();
                return list;
            }
        }

        public string Remarks
        {
            get
            {
                if (null == HeaderXml) return String.Empty;
                var node = HeaderXml.SelectSingleNode("desc/remarks");
                if (null == node) return null;
                return node.InnerText;
            }
        }

        #endregion

        #region Program data
        /// <summary>
        /// Starts with an empty header document and an empty line list, so the getters work even
        /// when Open reads nothing into them.
        /// </summary>
        private FirmwareFile()
        {
            HeaderXml = new XmlDocument { XmlResolver = null };
            SrecLines = new List<string>();
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Full qualified path to firmware file
        /// </summary>
        public string FullPath { get; private set; }

        public XmlDocument HeaderXml { get; private set; }

        public List<string> SrecLines { get; private set; }
        #endregion

        private static bool IsInsideFolder(string folder, string candidate)
        {
            // Appending one separator after trimming makes the prefix test stop at a folder
            // boundary, so a sibling folder whose name merely starts with the same text does not
            // pass; the comparison ignores case.
            string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(candidate);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        public static FirmwareFile Open(string path)
        {
            // Checked before the try block, so a missing file surfaces as FileNotFoundException
            // rather than being wrapped.
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("Firmware file not found", path);
            }
            var firmware = new FirmwareFile();
            firmware.FullPath = path;
            string tmp = null;
            try
            {
                string ext = Path.GetExtension(path);
                // Extensions are matched exactly and case-sensitively; any other extension returns
                // a firmware with no lines and an empty header.
                if (".srec" == ext)
                {
                    using (var fs = File.OpenText(path))
                    {
                        string line; while (null != (line = fs.ReadLine()))
                        {
                            // Only S3 records, which carry data with 32-bit addresses, are kept;
                            // header, count and termination records are dropped.
                            if (line.StartsWith("S3")) firmware.SrecLines.Add(line);
                        }
                    }
                }
                if (".acifirm" == ext)
                {
                    if (false == ZipFile.IsZipFile(path))
                        throw new FileLoadException("General format failure", path);

                    using (var zip = new ZipFile(path))
                    {

                        // prepare temp folder
                        string guid = "{" + Guid.NewGuid().ToString().ToUpper() + "}";
                        // A braced uppercase GUID name gives each call its own folder, which the
                        // outer catch removes if anything later fails.
                        tmp = Path.Combine(Path.GetTempPath(), guid);
                        Directory.CreateDirectory(tmp);

                        // helper
                        string fpath = String.Empty;
                        ZipEntry descentry = null, srecentry = null;

                        // locate entries by name
                        foreach (ZipEntry entry in zip.Entries)
                        {
                            // If several entries end in .srec, the last one wins; the description
                            // entry must be named exactly FirmwareDesc.xml.
                            if (entry.FileName.EndsWith(".srec")) srecentry = entry;
                            if (entry.FileName == "FirmwareDesc.xml") descentry = entry;
                        }
                        if ((null == srecentry) | (null == descentry))
                            throw new FileLoadException("File content incomplete", path);
                        // Rejects entry names that would resolve outside the temporary folder,
                        // such as names climbing with "..", before anything is extracted.
                        if (!IsInsideFolder(tmp, Path.Combine(tmp, srecentry.FileName)) ||
                            !IsInsideFolder(tmp, Path.Combine(tmp, descentry.FileName)))
                            throw new FileLoadException("General format failure", path);
                        
                        // unpack entries
                        var password = Path.GetFileNameWithoutExtension(srecentry.FileName);

                        //read firmware content
                        try
                        {
                            try
                            {
                                // Both entries are extracted with the srec entry's file name minus
                                // its extension as password, e.g. fw.srec gives fw; the finally
                                // block deletes the extracted file even when reading fails.
                                fpath = Path.Combine(tmp, srecentry.FileName);
                                srecentry.ExtractWithPassword(tmp, true, password);
                                using (TextReader file = File.OpenText(fpath))
                                {
                                    string line;
                                    while (null != (line = file.ReadLine()))
                                    {
                                        if (line.StartsWith("S3")) firmware.SrecLines.Add(line);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Read failures become FileLoadException, which the outer catch
                                // wraps again in a NorletecException.
                                throw new FileLoadException("Description format failure", path, ex);
                            }
                        }
                        finally
                        {
                            if (File.Exists(fpath)) File.Delete(fpath);
                        }

                        //read header content
                        try
                        {
                            try
                            {
                                fpath = Path.Combine(tmp, descentry.FileName);
                                descentry.ExtractWithPassword(tmp, true, password);
                                firmware.HeaderXml.Load(fpath);
                                File.Delete(fpath);
                            }
                            catch (Exception ex)
                            {
                                throw new FileLoadException("Description format failure", path, ex);
                            }
                        }
                        finally
                        {
                            if (File.Exists(fpath)) File.Delete(fpath);
                        }

                        //clean up temp folder
                        Directory.Delete(tmp, true);
                    }
                }
                return firmware;
            }
            catch (Exception ex)
            {
                // Removes the temporary folder on any failure; tmp stays null for .srec input, so
                // nothing is deleted then.
                if (null != tmp && Directory.Exists(tmp)) Directory.Delete(tmp, true);
                string msg = "File '{0}' load failed";
                string info = String.Format(msg, path);
                throw new NorletecException(info, ex);
            }
        }
    }
}
