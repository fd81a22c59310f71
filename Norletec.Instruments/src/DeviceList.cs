/*
 * Holds devices found on the available connections, refuses duplicates, and lets callers connect,
 * disconnect or list the serial numbers of all of them together. Find probes each connection with
 * a temporary Device, keeps the matching ones and disconnects every probed device, so the returned
 * devices must be reconnected, for example with ConnectAll, before use.
 */
using System;
using System.Collections.Generic;

namespace Norletec.Instruments
{
    public class DeviceList : List<Device>
    {
        /// <summary>
        /// Hides List.Add, so the duplicate check only runs when called through a DeviceList
        /// reference; Contains relies on Device's equality.
        /// </summary>
        public new void Add(Device device)
        {
            if (Contains(device))
            {
                string msg = "Device {0} ({1}) allready in list";
                string info = string.Format(msg, device.DeviceIdent, device.Connection);
                throw new NorletecException(info);
            }
            base.Add(device);
        }

        public static DeviceList FindAll()
        {
            return Find(null);
        }

        public static DeviceList Find(string device_ident)
        {
            DeviceList result = new DeviceList();
            List<string> ports = CommBase.Connections;
            foreach (var port in ports)
            {
                Device device = null;
                // A port that fails to connect or identify is skipped silently, and its device is
                // still disconnected in the finally block.
                try
                {
                    device = new Device();
                    device.Connect(port);
                    if (device_ident == null) result.Add(device);
                    else if (device_ident == device.DeviceIdent) result.Add(device);
                }
                catch { }
                finally { if (device != null) device.Disconnect(); }
            }
            return result;
        }

        public void ConnectAll()
        {
            foreach (Device d in this) d.Connect();
            return;
        }

        public void DisconnectAll()
        {
            foreach (Device d in this) d.Disconnect();
            return;
        }

        /// <summary>
        /// Builds a new list on each call, in list order.
        /// </summary>
        public List<string> Serials
        {
            get
            {
                List<string> result = new List<string>();
                foreach (Device d in this) result.Add(d.Serialnumber);
                return result;
            }
        }
    }
}
