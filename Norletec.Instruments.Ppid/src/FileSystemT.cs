/*
 * Asks the device which log files it holds under a record-storage path and reports their lowest
 * and highest numeric identifiers; it also compares the device software version with a fixed
 * minimum.
 */
using System;

namespace Norletec.Instruments.Ppid {
	public class FileSystemT {
		public const long ItemsPerFile = 512;

		public FileSystemT(Device owner) {
			this.Owner = owner;
		}

		public Device Owner {
			get;
			private set;
		}

		public Boolean IsValidDeviceVersion {
			get {
				Version stdVersion = new Version("2.01.021");
				Version devVersion = new Version(this.Owner.Software);
				// Only a version strictly above 2.01.021 counts; Version reads each part as a
				// number, so "2.01.021" equals "2.1.21".
				return stdVersion < devVersion;
			}
		}

		public Boolean GetLogIdents(String path, out long first, out long last) {
			first = long.MaxValue;
			last = long.MinValue;

			Boolean isErrors = false;
			Int32 index = 0;
			while (true) {
				//  Request the next log file
				CommMessage request = new CommMessage();
				request.Command = "norletec.recordstorage.filename";
				request.Parameter = path + ";" + index;
				++index;

				// Verify the filename
				CommMessage response = this.Owner.TransmitSafe(request);
				// Indexes start at 0 and rise by one per request until the device answers "none".
				if ("none" == response.Parameter) {
					//  Stop, no more log files
					break;
				}

				//  Convert filename to log-device-id
				String idstr = response.Parameter;
				String[] parts = idstr.Split('\\');
				String ident = parts[parts.Length - 1];
				long id;

				// The identifier is the last backslash-separated part of the name; one that is not
				// a number is skipped and makes the method return true.
				if (!long.TryParse(ident, out id)) {
					isErrors = true;
					continue;
				}

				//  Track the first and last log file
				if (id <= first) {
					first = id;
				}

				if (id >= last) {
					last = id;
				}
			}

			return isErrors;
		}
	}
}
