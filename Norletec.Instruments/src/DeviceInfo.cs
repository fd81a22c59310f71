using System;

namespace Norletec.Instruments
{
    /// <summary>
    /// Connection and serial number information about a device
    /// </summary>
    public class DeviceInfo : ICloneable, IEquatable<DeviceInfo>
    {
        public DeviceInfo(string connection, string ident, string name, string serialnumber, string software, string hardware)
        {
            this.Connection = connection;
            this.DeviceIdent = ident;
            this.DeviceName = name;
            this.Serialnumber = serialnumber;
            this.Software = software;
            this.Hardware = hardware;
        }

        /// <summary>
        /// Serial port name or ip address
        /// </summary>
        public string Connection { get; private set; }

        /// <summary>
        /// Product type.
        /// </summary>
        public string DeviceIdent { get; private set; }

        /// <summary>
        /// The full name of the device.
        /// </summary>
        public string DeviceName { get; private set; }

        /// <summary>
        /// Serial number of the device.
        /// </summary>
        public string Serialnumber { get; private set; }

        /// <summary>
        /// Software/Firmware version of the device
        /// </summary>
        public string Software { get; private set; }

        /// <summary>
        /// Hardware revision of the device
        /// </summary>
        public string Hardware { get; private set; }

        #region ICloneable

        /// <summary>
        /// Creates a copy of DeviceInfo
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            return new DeviceInfo(Connection, DeviceIdent, DeviceName, Serialnumber, Software, Hardware);
        }
        #endregion

        #region IEquatable

        /// <summary>
        /// Tests for equality of DeviceInfo
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(DeviceInfo other)
        {
            if (null == other) return false;
            if (this.Connection != other.Connection) return false;
            if (this.DeviceIdent != other.DeviceIdent) return false;
            if (this.DeviceName != other.DeviceName) return false;
            if (this.Serialnumber != other.Serialnumber) return false;
            if (this.Software != other.Software) return false;
            if (this.Hardware != other.Hardware) return false;
            return true;
        }
        #endregion
    }
}
