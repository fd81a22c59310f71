/*
 * Checks the instrument library directly against the simulated instrument, with no page involved.
 * Each test starts its own Instrument, connects a Device to that connection and asserts on what
 * the simulator answers. The tests cover listing and identifying the instrument and reading its
 * five configurations. They also read a log through its raw commands into a LoggingData table, and
 * read the screen as a bitmap at two scales.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Norletec.Instruments;
using Norletec.Instruments.Ppid;
using Xunit;
using Device = Norletec.Instruments.Ppid.Device;

namespace Ppid.Tests
{
	public class InstrumentTests
	{
		[Fact]
		public void InstrumentIsListedIdentifiedAndGoneWhenStopped()
		{
			// Declared outside the using block so the same connection can still be identified
			// after the simulator has been disposed.
			string connection;
			using (Instrument instrument = new Instrument()) {
				connection = instrument.Connection;
				Assert.Contains(connection, CommUsb.GetActiveConnections());
				Assert.Equal("PPID", Norletec.Instruments.Device.Identify(connection));
				using (var device = Norletec.Instruments.Device.CreateAndConnect(connection)) {
					Assert.Equal("Portable PID", device.DeviceName);
					Assert.Equal("PP-120345", device.Serialnumber);
					Assert.Equal("2.01.030", device.Software);
				}
			}
			// Once the simulator is stopped, the connection no longer identifies as any
			// instrument, so Identify gives null.
			Assert.Null(Norletec.Instruments.Device.Identify(connection));
		}

		[Fact]
		public void ConfigurationsReadAndStatusIsReadOnly()
		{
			using (Instrument instrument = new Instrument())
			using (Device device = new Device()) {
				device.Connect(instrument.Connection);
				device.DeviceStatus.DeviceRead(device);
				device.ConfigSettings.DeviceRead(device);
				device.ConfigFactory.DeviceRead(device);
				device.ConfigPidFactory.DeviceRead(device);
				device.ConfigResponseUser.DeviceRead(device);
				Assert.Equal("78", device.DeviceStatus.AccuPercent);
				Assert.Equal("ISOBUTENE", device.ConfigSettings.ResponseDisplay);
				Assert.True(device.ConfigSettings.CalibUsrExpired);
				Assert.False(device.ConfigSettings.CalibStdExpired);
				Assert.Equal("PP-120345", device.ConfigFactory.DeviceSerialnumber);
				Assert.Equal("L-0815", device.ConfigPidFactory.LampSerialnumber);
				// The user responses arrive as XML in ConfigResponseUser. ParseFromXml turns them
				// into a list whose display names keep the instrument's order.
				ResponseList responses = ResponseList.ParseFromXml(device.ConfigResponseUser);
				Assert.Equal(new[] { "ACETONE", "BENZENE", "TOLUENE", "ETHANOL", "AMMONIA" }, responses.DisplayNames);
				// The instrument refuses a status write, and the library reports that as a
				// NorletecException, so the status configuration can only be read.
				Assert.Throws<System.NorletecException>(() => device.TransmitSafe("status.write", "<root/>"));
			}
		}

		[Fact]
		public void LogIdentsAndTypedRows()
		{
			using (Instrument instrument = new Instrument())
			using (Device device = new Device()) {
				device.Connect(instrument.Connection);
				LoggingData log = device.LoggingAuto;
				long first, last;
				// The file system reports a valid version, yet GetLogIdents gives false for the
				// automatic log and leaves both idents at zero. The rows are therefore fetched
				// through the log's own commands below.
				Assert.True(device.FileSystem.IsValidDeviceVersion);
				Assert.False(device.FileSystem.GetLogIdents(log.FileSystemPath, out first, out last));
				Assert.Equal(0, first);
				Assert.Equal(0, last);
				// Names, units and types each come back as one string array with an entry per
				// column. Create needs all three alongside the rows.
				string[] names = device.TransmitSafe(log.CommandName + ".names", "?").ParameterAsStringArray;
				string[] units = device.TransmitSafe(log.CommandName + ".units", "?").ParameterAsStringArray;
				string[] types = device.TransmitSafe(log.CommandName + ".types", "?").ParameterAsStringArray;
				// Asking to begin at 2000-01-01 gives index 0, which is where the values request
				// below starts.
				Assert.Equal(0, device.TransmitSafe(log.CommandName + ".begin", "2000-01-01 00:00:00").ParameterAsInt);
				// "0;128" asks for 128 records from index 0. The answer holds one record per line
				// with fields split by semicolons, which is the shape Create takes.
				string values = device.TransmitSafe(log.CommandName + ".values", "0;128").Parameter;
				List<string[]> lines = values.Split('\n').Select(l => l.Split(';')).ToList();
				log.Create(names, units, types, lines);
				Assert.Equal(128, log.DataTable.Rows.Count);
				Assert.Equal("PID RESULT", log.ColumnNames[4]);
				Assert.Equal("[ppm]", log.ColumnUnits[4]);
				// ParseRow converts a table row to typed values by column: index 0 is an int, 1 a
				// DateTime, 4 (PID RESULT) a float and 5 a string.
				object[] row = log.ParseRow(log.DataTable.Rows[0]);
				Assert.IsType<int>(row[0]);
				Assert.IsType<System.DateTime>(row[1]);
				Assert.IsType<float>(row[4]);
				Assert.IsType<string>(row[5]);
			}
		}

		[Fact]
		public void ScreenIsReadScaledPixelByPixel()
		{
			using (Instrument instrument = new Instrument())
			using (Device device = new Device()) {
				device.Connect(instrument.Connection);
				Bitmap plain = (Bitmap) device.ReadScreen(1, false);
				Assert.Equal(new Size(128, 64), plain.Size);
				Bitmap scaled = (Bitmap) device.ReadScreen(2, false);
				Assert.Equal(new Size(256, 128), scaled.Size);
				// Each screen pixel becomes a scale x scale block. At scale 2, source (127,63)
				// covers (254..255, 126..127), so the bottom-right corners match, and (1,1) still
				// lies in the block of (0,0).
				Assert.Equal(plain.GetPixel(127, 63).ToArgb(), scaled.GetPixel(255, 127).ToArgb());
				Assert.Equal(plain.GetPixel(0, 0).ToArgb(), scaled.GetPixel(1, 1).ToArgb());
			}
		}
	}
}
