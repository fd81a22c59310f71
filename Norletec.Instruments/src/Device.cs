/*
 * An instrument on a link. Connect opens the link and reads the identity ("norletec.device.info ?"
 * answers "ident;name;serial;software;hardware"), which stays cached after Disconnect. Comm is
 * never null, so its ReadTimeout can be set before connecting, and Disconnect may be called any
 * number of times. Transmit and TransmitSafe go to Comm; a string alone is a complete
 * "command[ parameter]" text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;

namespace Norletec.Instruments
{
    public class Device : Component
    {
        public Device()
        {
            Comm = CommBase.Create(String.Empty);
        }

        public Device(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public static Device CreateAndConnect(string connection)
        {
            Device device = new Device();
            try
            {
                device.Connect(connection);
            }
            catch (Exception)
            {
                device.Dispose();
                throw;
            }
            return device;
        }

        /// <summary>
        /// The ident of the instrument at the connection, or null where nothing answers.
        /// </summary>
        public static string Identify(string connection)
        {
            string name, serial, interf;
            return Identify(connection, out name, out serial, out interf);
        }

        public static string Identify(string connection, out string name, out string serial, out string interf)
        {
            name = serial = interf = null;
            try
            {
                using (CommBase comm = CommBase.Create(connection))
                {
                    comm.ReadTimeout = 500;
                    comm.Open();
                    string[] info = comm.TransmitSafe(new CommMessage("norletec.device.info ?")).ParameterAsStringArray;
                    name = info[1];
                    serial = info[2];
                    interf = comm is CommTcp ? "TCP" : "RS232";
                    return info[0];
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        public CommBase Comm { get; private set; }

        public string Connection { get; private set; }

        public string DeviceIdent { get; private set; }

        public string DeviceName { get; private set; }

        public string Serialnumber { get; private set; }

        public string Software { get; private set; }

        public string Hardware { get; private set; }

        public DeviceInfo Info
        {
            get { return new DeviceInfo(Connection, DeviceIdent, DeviceName, Serialnumber, Software, Hardware); }
        }

        public void Connect(string connection)
        {
            Disconnect();
            Connection = connection;
            Comm = CommBase.Create(connection);
            Connect();
            ReadInformation();
        }

        /// <summary>
        /// Opens the link again on the remembered connection.
        /// </summary>
        public void Connect()
        {
            if (!Comm.IsOpen) Comm.Open();
        }

        public void Reconnect()
        {
            Comm.Close();
            Comm.Open();
        }

        public void Disconnect()
        {
            Comm.Close();
        }

        public void ReadInformation()
        {
            string[] info = TransmitSafe("norletec.device.info ?").ParameterAsStringArray;
            DeviceIdent = info[0];
            DeviceName = info[1];
            Serialnumber = info[2];
            Software = info[3];
            Hardware = info[4];
        }

        public CommMessage Transmit(CommMessage msg)
        {
            return Comm.Transmit(msg);
        }

        public CommMessage Transmit(string complete)
        {
            return Comm.Transmit(new CommMessage(complete));
        }

        public CommMessage Transmit(string command, string parameter)
        {
            return Comm.Transmit(new CommMessage(command, parameter));
        }

        public CommMessage TransmitSafe(CommMessage msg)
        {
            return Comm.TransmitSafe(msg);
        }

        public CommMessage TransmitSafe(string command)
        {
            return TransmitSafe(command, null);
        }

        public CommMessage TransmitSafe(string command, string parameter)
        {
            CommMessage msg = new CommMessage(command);
            if (parameter != null) msg.Parameter = parameter;
            return Comm.TransmitSafe(msg);
        }

        public List<string> GetFileList()
        {
            return DeviceFile.ReadFileNames(this);
        }

        /// <summary>
        /// Reboots the instrument and waits up to seconds until it answers again.
        /// </summary>
        public void BootAndWait(int seconds)
        {
            TransmitSafe("system.reboot");
            DateTime deadline = DateTime.Now.AddSeconds(seconds);
            while (true)
            {
                Thread.Sleep(500);
                try
                {
                    Reconnect();
                    ReadInformation();
                    return;
                }
                catch (Exception)
                {
                    if (DateTime.Now > deadline) throw new TimeoutException(Connection + " did not answer after reboot");
                }
            }
        }

        /// <summary>
        /// Reads the display line by line (four bytes a pixel: red, green, blue, unused), each
        /// pixel drawn scale times scale, inside a frame of scale pixels when asked.
        /// </summary>
        public virtual Image ReadScreen(int scale, bool addframe)
        {
            int[] size = TransmitSafe("norletec.screen.info ?").ParameterAsIntArray;
            int border = addframe ? scale : 0;
            Bitmap image = new Bitmap(size[0] * scale + 2 * border, size[1] * scale + 2 * border);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.DimGray);
                for (int y = 0; y < size[1]; y++)
                {
                    byte[] line = TransmitSafe("norletec.screen.line", y.ToString()).ParameterAsMemoryUInt8;
                    for (int x = 0; x < size[0] && 4 * x + 2 < line.Length; x++)
                        using (Brush brush = new SolidBrush(Color.FromArgb(line[4 * x], line[4 * x + 1], line[4 * x + 2])))
                            g.FillRectangle(brush, border + x * scale, border + y * scale, scale, scale);
                }
            }
            return image;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Disconnect();
            base.Dispose(disposing);
        }
    }
}
