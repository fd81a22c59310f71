// Starts the simulated instrument on a free port of this machine and points the program at it.
using System;
using PpidSimulator;

namespace Ppid.Tests
{
	public class Instrument : IDisposable
	{
		public readonly Simulator Simulator = new Simulator();
		public readonly string Connection;

		public Instrument()
		{
			Connection = "127.0.0.1:" + Simulator.Start(0);
			Environment.SetEnvironmentVariable("NORLETEC_CONNECTIONS", Connection);
		}

		/// <summary>Reads the instrument as "Find instrument" does and hands it to the pages.</summary>
		public Norletec.Instruments.Ppid.Device Load()
		{
			var device = new Norletec.Instruments.Ppid.Device();
			device.Connect(Connection);
			foreach (var config in new Norletec.Instruments.Ppid.ConfigBase[] { device.DeviceStatus, device.ConfigSettings, device.ConfigFactory, device.ConfigPidFactory, device.ConfigResponseUser })
				config.DeviceRead(device);
			device.Disconnect();
			Ppid.Pages.PageDeviceBase.Device = device;
			return device;
		}

		public void Dispose()
		{
			Simulator.Dispose();
		}
	}
}
