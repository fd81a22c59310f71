using System;
using System.IO;
using System.Text;
using System.Globalization;
using System.Collections.Generic;
using System.Diagnostics;

namespace Norletec.Instruments
{
    /// <summary>
    /// A client provided file
    /// </summary>
    [DebuggerDisplay("Filename = {FileName}; Size = {UsedSize}({MaxSize})")]
    public class DeviceFile
    {
        #region Reading

        /// <summary>
        /// Reads the contents of the file
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public virtual string Read(Device device)
        {
            ReadInfo(device);
            return Read(device, FileName);
        }

        internal static string Read(Device device, string filename)
        {
            var sb = new StringBuilder();
            device.TransmitSafe("file.open", filename);
            while (true)
            {
                var msg = device.Transmit("file.read", "?");
                if (msg.Parameter.Length == 0) break;
                sb.Append(msg.Parameter);
            }
            device.TransmitSafe("file.close");
            // remove disturbing line endings
            var result = sb.ToString();
            result = result.Replace("\r", "\n");
            result = result.Replace("\n\n", "\n");
            result = result.Replace("\n", "\r\n");
            return result;
        }

        /// <summary>
        /// Reads the contents of a file ignoring information about file size
        /// </summary>
        /// <param name="device"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static string ReadFast(Device device, string filename)
        {
            var sb = new StringBuilder();
            var msg = new CommMessage();
            msg.Complete = "file.openread " + filename;
            device.TransmitSafe(msg);
            if (msg.Parameter.Length == 0) return sb.ToString();
            sb.Append(msg.Parameter);
            while (true)
            {
                msg.Complete = "file.read ?";
                device.Transmit(msg);
                if (msg.Parameter.Length == 0) break;
                sb.Append(msg.Parameter);
            }
            // do not close file. openread fails if file is allready open.
            // openread is closing all open files
            return sb.ToString();
        }

        public static string ReadFast(Device device, string filename, string parameter)
        {
            var sb = new StringBuilder();
            var msg = new CommMessage();
            msg.Complete = "file.openread " + filename + ";" + parameter;
            device.TransmitSafe(msg);
            if (msg.Parameter.Length == 0) return sb.ToString();
            sb.Append(msg.Parameter);
            while (true)
            {
                msg.Complete = "file.read ?";
                device.Transmit(msg);
                if (msg.Parameter.Length == 0) break;
                sb.Append(msg.Parameter);
            }
            // do not close file. open read is closing all open files
            return sb.ToString();
        }

        #endregion

        #region Writing

        /// <summary>
        /// Writes text to the file
        /// </summary>
        /// <param name="device"></param>
        /// <param name="text"></param>
        public virtual void Write(Device device, string text)
        {
            ReadInfo(device);
            ThrowOnReadOnly(device, "Write");
            ThrowOnSizeOverflow(device, text.Length);
            Erase(device);
            var msg = new CommMessage("file.open", FileName);
            device.TransmitSafe(msg);

            // omit empty lines and terminate each line with CR LF
            var separators = new char[] { '\r', '\n' };
            var lines = text.Split(separators, StringSplitOptions.RemoveEmptyEntries);
            foreach (string line in lines)
            {
                msg = new CommMessage("file.write", line + "\r\n");
                device.Transmit(msg);
            }

            msg = new CommMessage("file.close", FileName);
            device.TransmitSafe(msg);
            ReadInfo(device);
        }

        private void ThrowOnReadOnly(Device device, string operation)
        {
            if (DeviceFileAccessModes.ReadWrite == AccessMode)
                return;

            string crlf = Environment.NewLine;
            string detail = "File operation failure (" + operation + ")" + crlf;
            detail += "  name " + FileName + crlf;
            detail += "  mode " + AccessMode + crlf;
            detail += "  device " + device.Serialnumber + crlf;
            detail += "  port " + device.Connection + crlf;
            throw new NorletecException(detail);
        }

        private void ThrowOnSizeOverflow(Device device, int requiredsize)
        {
            if (MaxSize > requiredsize) return;

            string crlf = Environment.NewLine;
            string detail = "File write failure (file size limit)" + crlf;
            detail += "  name " + FileName + crlf;
            detail += "  mode " + AccessMode + crlf;
            detail += "  size " + requiredsize + " (available " + MaxSize + ")" + crlf;
            detail += "  device " + device.Serialnumber + crlf;
            detail += "  port " + device.Connection + crlf;
            throw new NorletecException(detail);
        }
        #endregion

        internal DeviceFile(string filename)
        {
            this.FileName = filename;
        }

        /// <summary>
        /// opens and a file. if if exists it status is read
        /// </summary>
        /// <param name="device"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static DeviceFile Open(Device device, string filename)
        {
            var result = new DeviceFile(filename);
            result.ReadInfo(device);
            result.Origin = device.Info;
            return result;
        }

        #region File Metadata

        /// <summary>
        /// Gets the filename
        /// </summary>
        public string FileName { get; private set; }

        /// <summary>
        /// Maxsize of file. File operations are limited to this value
        /// </summary>
        public int MaxSize { get; private set; }

        /// <summary>
        /// Current filesize
        /// </summary>
        public int UsedSize { get; private set; }

        /// <summary>
        /// Maxsize of working buffer. Size of data transmitted to device in one unit 
        /// </summary>
        public int SystemBufferSize { get; private set; }

        /// <summary>
        /// Software release
        /// </summary>
        public string SystemVersion { get; private set; }

        /// <summary>
        /// Device the file was openend on
        /// </summary>
        public DeviceInfo Origin { get; private set; }

        /// <summary>
        /// Access rights for file
        /// </summary>
        public DeviceFileAccessModes AccessMode { get; private set; }

        /// <summary>
        /// Specifies if file operation Write is available in current AccessMode 
        /// </summary>
        public bool CanWrite { get { return DeviceFileAccessModes.ReadWrite == AccessMode; } }

        /// <summary>
        /// Specifies if file operation Erase is available in current AccessMode 
        /// </summary>
        public bool CanErase { get { return DeviceFileAccessModes.ReadWrite == AccessMode; } }

        /// <summary>
        /// Specifies if file operation Default is available in current AccessMode 
        /// </summary>
        public bool CanDefault { get { return DeviceFileAccessModes.ReadWrite == AccessMode; } }

        #endregion

        /// <summary>
        /// Erases the content of a file
        /// </summary>
        /// <param name="device"></param>
        public void Erase(Device device)
        {
            ReadInfo(device);
            ThrowOnReadOnly(device, "Erase");
            var msg = new CommMessage("file.erase", FileName);
            device.TransmitSafe(msg);
            ReadInfo(device);
        }

        /// <summary>
        /// Erases the contents of filename
        /// </summary>
        /// <param name="device"></param>
        /// <param name="filename"></param>
        public static void Erase(Device device, string filename)
        {
            var f = DeviceFile.Open(device, filename);
            f.Erase(device);
        }

        /// <summary>
        /// Erases the content of a file and initializes the file with it's default values
        /// </summary>
        /// <param name="device"></param>
        public void Default(Device device)
        {
            ThrowOnReadOnly(device, "Default");
            var msg = new CommMessage("file.default", FileName);
            device.TransmitSafe(msg);
            ReadInfo(device);
            Read(device);
        }

        /// <summary>
        /// Erases the contents of filename and sets file default values
        /// </summary>
        /// <param name="device"></param>
        /// <param name="filename"></param>
        public static void Default(Device device, string filename)
        {
            var f = Open(device, filename);
            f.Default(device);
        }

        /// <summary>
        /// Recieves metadata about file system configurations
        /// </summary>
        /// <param name="device"></param>
        private void ReadInfo(Device device)
        {
            device.ReadInformation();
            Origin = device.Info;
            string[] p;
            var msg = new CommMessage("file.sysinfo", "?");
            device.TransmitSafe(msg);
            p = msg.ParameterAsStringArray;
            SystemVersion = p[0];
            SystemBufferSize = Int32.Parse(p[1], NumberStyles.HexNumber);
            msg = new CommMessage("file.info", FileName);
            device.TransmitSafe(msg);
            p = msg.ParameterAsStringArray;
            MaxSize = Int32.Parse(p[1], NumberStyles.HexNumber);
            UsedSize = Int32.Parse(p[2], NumberStyles.HexNumber);
            AccessMode = DeviceFileAccessModes.None;
            if ("readwrite" == p[3]) AccessMode = DeviceFileAccessModes.ReadWrite;
            if ("readonly" == p[3]) AccessMode = DeviceFileAccessModes.ReadOnly;
        }

        public static List<string> ReadFileNames(Device device)
        {
            var result = new List<string>();
            while (true)
            {
                var msg = new CommMessage("file.list");
                msg.ParameterAsInt = result.Count;
                device.TransmitSafe(msg);
                string filename = msg.Parameter;
                if ("none" == filename) break;
                result.Add(filename);
            }
            return result;
        }

        public static bool Exists(Device device, string filename)
        {
            var list = ReadFileNames(device);
            return list.Contains(filename);
        }
    }
}
