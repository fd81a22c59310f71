/*
 * A document handled by the pid.config.factory commands. Its properties read the module serial,
 * the module hardware and the lamp serial from the loaded XML as plain strings.
 */
namespace Norletec.Instruments.Ppid {
	#region Document Config PID Factory
	public class ConfigPidFactory : ConfigBase {
		public ConfigPidFactory() : base() {
		}

		#region Device
		public override string DeviceCommandReset {
			get { return "pid.config.factory.reset"; }
		}

		public override string DeviceCommandRead {
			get { return "pid.config.factory.read"; }
		}

		public override string DeviceCommandWrite {
			get { return "pid.config.factory.write"; }
		}
		#endregion

		#region Specific Properties
		public string ModuleSerialnumber {
			get { return base.ReadSafe("module/serial"); }
		}

		public string ModuleHardwareVersion {
			get { return base.ReadSafe("module/hardware"); }
		}

		/// <summary>
		/// ConfigFactory reads device fields here instead of a lamp serial.
		/// </summary>
		public string LampSerialnumber {
			get { return base.ReadSafe("lamp/serial"); }
		}
		#endregion
	}
	#endregion
}
