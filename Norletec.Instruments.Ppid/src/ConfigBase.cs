/*
 * Links an XML document to a device through three command strings that each subclass supplies.
 * Reset sends its command alone, read loads the reply as XML, and write sends this document's XML
 * text with the write command.
 */
namespace Norletec.Instruments.Ppid {
	#region Documents
	public abstract class ConfigBase : DeviceXmlDocument {
		#region Public
		public ConfigBase() : base() {
		}
		#endregion

		#region Device
		public void DeviceReset(Device device) {
			device.TransmitSafe(this.DeviceCommandReset);
		}

		public void DeviceRead(Device device) {
			CommMessage response = device.TransmitSafe(this.DeviceCommandRead);
			// Loads the XML carried in the reply's parameter into this document.
			base.FromXmlText(response.Parameter);
		}

		public void DeviceWrite(Device device) {
			string xml = base.ToXmlText();
			device.TransmitSafe(this.DeviceCommandWrite, xml);
		}

		public abstract string DeviceCommandReset {
			get;
		}

		public abstract string DeviceCommandRead {
			get;
		}

		public abstract string DeviceCommandWrite {
			get;
		}
		#endregion
	}
	#endregion
}
