/*
 * Keeps a device file's content as ASCII text and moves it to and from the device through the
 * inherited read and write operations.
 */
using System;
using System.Text;

namespace Norletec.Instruments
{
    /// <summary>
    /// A client provided txt file
    /// </summary>
    public class DeviceTxtFile : DeviceFile
    {
        private string _Text = String.Empty;

        public DeviceTxtFile(string filename)
            : base(filename)
        {
        }

        public static DeviceTxtFile OpenAndRead(Device device, string filename)
        {
            var result = new DeviceTxtFile(filename);
            result.Text = result.Read(device);
            return result;
        }

        /// <summary>
        /// Unlike OpenAndRead, whose Read first refreshes the file information, the fast variants
        /// skip that step and leave MaxSize, UsedSize and AccessMode at their defaults.
        /// </summary>
        public static DeviceTxtFile OpenAndReadFast(Device device, string filename)
        {
            var result = new DeviceTxtFile(filename);
            result.Text = DeviceFile.ReadFast(device, filename);
            return result;
        }

        public static DeviceTxtFile OpenAndReadFast(Device device, string filename, string parameter)
        {
            var result = new DeviceTxtFile(filename);
            result.Text = DeviceFile.ReadFast(device, filename, parameter);
            return result;
        }

        /// <summary>
        /// load content from deviceFile
        /// </summary>
        public void Load(Device device)
        {
            Text = Read(device);
        }

        /// <summary>
        /// save content to deviceFile
        /// </summary>
        public void Save(Device device)
        {
            // Write rejects read-only files and text not shorter than MaxSize, then erases the
            // file and rewrites it line by line.
            Write(device, Text);
        }

        /// <summary>
        /// gets or sets the text
        /// </summary>
        public string Text
        {
            get { return _Text; }
            set
            {
                // Round-trips the text through ASCII, so each non-ASCII character becomes '?',
                // e.g. "Grüße" becomes "Gr??e"; a null value throws from GetBytes.
                var enc = new ASCIIEncoding();
                var buffer = enc.GetBytes(value);
                _Text = enc.GetString(buffer);
            }
        }
    }
}
