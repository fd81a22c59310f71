/*
 * A link to an instrument on a USB virtual serial port. GetActiveConnections lists those ports
 * (on Linux /dev/ttyUSB* and /dev/ttyACM*, elsewhere every serial port) and the connections listed
 * in the environment variable NORLETEC_CONNECTIONS.
 */
using System;
using System.Linq;

namespace Norletec.Instruments
{
	public class CommUsb : CommSerial
	{
		public CommUsb(string portname)
			: base(portname)
		{
		}

		internal static bool IsUsbPort(string portname)
		{
			if (Environment.OSVersion.Platform != PlatformID.Unix) return false;
			return portname != null && (portname.StartsWith("/dev/ttyUSB") || portname.StartsWith("/dev/ttyACM"));
		}

		public static string[] GetActiveConnections()
		{
			var ports = PortNames().Where(p => IsUsbPort(p) || Environment.OSVersion.Platform != PlatformID.Unix);
			return ports.Concat(ListedConnections()).ToArray();
		}
	}
}
