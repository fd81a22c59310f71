/*
 * A document handled by the pid.responses.user commands. It adds no accessors, so its content is
 * reached only through inherited members.
 */
namespace Norletec.Instruments.Ppid {
	#region Document Config Response User
	public class ConfigResponseUser : ConfigBase {
		public ConfigResponseUser() : base() {
		}

		#region Device
		public override string DeviceCommandReset {
			get { return "pid.responses.user.reset"; }
		}

		public override string DeviceCommandRead {
			get { return "pid.responses.user.read"; }
		}

		public override string DeviceCommandWrite {
			get { return "pid.responses.user.write"; }
		}
		#endregion
	}
	#endregion
}
