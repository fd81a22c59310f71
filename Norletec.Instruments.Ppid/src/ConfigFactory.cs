/*
 * A document handled by the config.factory commands. Its read-only properties return raw strings
 * from the module and device serial and hardware paths of whatever XML was last loaded, for
 * example by DeviceRead.
 */
namespace Norletec.Instruments.Ppid {
	#region Document Config Factory
	public class ConfigFactory : ConfigBase {
		public ConfigFactory() : base() {
		}

		#region Device
		public override string DeviceCommandReset {
			get { return "config.factory.reset"; }
		}

		public override string DeviceCommandRead {
			get { return "config.factory.read"; }
		}

		public override string DeviceCommandWrite {
			get { return "config.factory.write"; }
		}
		#endregion

		#region Specific Properties
		/// <summary>
		/// Each property hands its path to ReadSafe and returns the string unparsed.
		/// </summary>
		public string ModuleSerialnumber {
			get { return base.ReadSafe("module/serial"); }
		}

		public string ModuleHardwareVersion {
			get { return base.ReadSafe("module/hardware"); }
		}

		public string DeviceSerialnumber {
			get { return base.ReadSafe("device/serial"); }
		}

		public string DeviceHardwareVersion {
			get { return base.ReadSafe("device/hardware"); }
		}
		#endregion
	}
	#endregion
}
