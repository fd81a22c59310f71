/*
 * A settings document handled by the config.settings commands. It exposes PID calibration dates,
 * alarm levels and the active response as strings read from the loaded XML. The expiry flags parse
 * a calibration next date and compare it with the local clock. SetDefaultResponse writes an
 * isobutene response into the document, and that response reaches the device only through a later
 * DeviceWrite.
 */
using System;

namespace Norletec.Instruments.Ppid {
	#region Document Config Settings
	public class ConfigSettings : ConfigBase {
		public ConfigSettings() : base() {
		}

		#region Device
		public override string DeviceCommandReset {
			get { return "config.settings.reset"; }
		}

		public override string DeviceCommandRead {
			get { return "config.settings.read"; }
		}

		public override string DeviceCommandWrite {
			get { return "config.settings.write"; }
		}
		#endregion

		#region Specific Properties
		public string CalibStdLast {
			get { return base.ReadSafe("module.pid/calib/standard/last"); }
		}

		public string CalibStdNext {
			get { return base.ReadSafe("module.pid/calib/standard/next"); }
		}

		public bool CalibStdExpired {
			get {
				try {
					DateTime now = DateTime.Now;
					// The date is parsed with the current culture. If the stored next date lies
					// before DateTime.Now, the result is true.
					DateTime next = DateTime.Parse(this.CalibStdNext);
					return (now > next);
				} catch {
					// Any parse failure, including empty or unreadable text, counts as expired.
					return true;
				}
			}
		}

		public string CalibUsrLast {
			get { return base.ReadSafe("module.pid/calib/user/last"); }
		}

		public string CalibUsrNext {
			get { return base.ReadSafe("module.pid/calib/user/next"); }
		}

		/// <summary>
		/// Applies the same rule as CalibStdExpired to the user calibration next date.
		/// </summary>
		public bool CalibUsrExpired {
			get {
				try {
					DateTime now = DateTime.Now;
					DateTime next = DateTime.Parse(this.CalibUsrNext);
					return (now > next);
				} catch {
					return true;
				}
			}
		}

		public string AlarmLevelLO {
			get { return base.ReadSafe("module.pid/alarm/lo/level"); }
		}

		public string AlarmLevelHI {
			get { return base.ReadSafe("module.pid/alarm/hi/level"); }
		}

		public string AlarmLatching {
			get { return base.ReadSafe("module.pid/alarm/latching"); }
		}

		/// <summary>
		/// This reads the ident element, which holds a CAS number such as the one
		/// SetDefaultResponse writes.
		/// </summary>
		public string ResponseCAS {
			get { return base.ReadSafe("module.pid/response/ident"); }
		}

		public string ResponseDisplay {
			get { return base.ReadSafe("module.pid/response/display"); }
		}

		public string ResponseCommon {
			get { return base.ReadSafe("module.pid/response/common"); }
		}

		public string ResponseFactor {
			get { return base.ReadSafe("module.pid/response/factor"); }
		}

		/// <summary>
		/// Changes only this document in memory; call DeviceWrite afterwards to send the new
		/// response.
		/// </summary>
		public void SetDefaultResponse() {
			string ident = "CAS 115-11-7";
			string common = "2-Methylpropene";
			string display = "ISOBUTENE";
			string factor = "1.00";

			// Access takes a ref argument, so the values must sit in locals rather than be passed
			// as literals.
			base.Access(ReadWriteMode.Write, "module.pid/response/ident", ref ident);
			base.Access(ReadWriteMode.Write, "module.pid/response/common", ref common);
			base.Access(ReadWriteMode.Write, "module.pid/response/display", ref display);
			base.Access(ReadWriteMode.Write, "module.pid/response/factor", ref factor);
		}
		#endregion
	}
	#endregion
}
