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

		public void Dispose()
		{
			Simulator.Dispose();
		}
	}
}
