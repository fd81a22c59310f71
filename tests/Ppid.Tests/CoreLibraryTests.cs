/*
 * xUnit tests of the core library: measured values and row averages, range checks and table
 * interpolation, file packages, log and pipe trace listeners, and date, version and number
 * formatting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using Norletec;
using Norletec.Debugging;
using Norletec.IO;
using Norletec.Meas;
using Xunit;

namespace Ppid.Tests
{
	public class CoreLibraryTests
	{
		[Fact]
		public void MeasValuesAndRowsParseFormatAndAverage()
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<conc unit=\"ppm\" state=\"valid\">2.04</conc>");
			MeasValue value = MeasValue.ParseDeviceXml(doc.DocumentElement);
			Assert.Equal("2.04 ppm", value.Format());
			Assert.Equal(MeasStates.Valid, value.State);
			Assert.Equal("<conc unit=\"ppm\" state=\"valid\">2.04</conc>", value.FormatDeviceXml(doc).OuterXml);
			MeasValue whole = MeasValue.ParseDeviceXml(doc.DocumentElement);
			whole.Value = 4.0;
			Assert.Equal(4.0, MeasValue.ParseDeviceXml(whole.FormatDeviceXml(doc)).Value);
			MeasRow average = MeasRow.Average(new List<MeasRow> { new MeasRow("a", value), new MeasRow("a", whole) });
			// The average of 2.04 ppm and 4.0 ppm is 3.02 ppm, kept with its unit and two
			// decimals.
			Assert.Equal("3.02 ppm", average[0].Format());
			MeasValue text = new MeasValue("mode", "auto", null, null);
			// A row holding a text value can't be averaged, so the call must throw.
			Assert.Throws<NorletecException>(() => MeasRow.Average(new List<MeasRow> { new MeasRow("a", text) }));
			Assert.Equal(0, new MeasRow[0].ToMatrix().Length);
		}

		[Fact]
		public void BoundsAsWrittenAndLookupInterpolates()
		{
			Assert.True(Limit.IsIncluded(10, 0, 10));
			// The value 10 counts as inside 0..10 for Limit.IsIncluded but not for Calc.IsInside,
			// so the two differ at the upper end.
			Assert.False(Calc.IsInside(10, 0, 10));
			Assert.Equal(10, Limit.LimitValue(12, 0, 10));
			Calc.LookupTable table = new Calc.LookupTable();
			table.Add(0, 0);
			// One point gives nothing to interpolate between, so the lookup must throw.
			Assert.ThrowsAny<Exception>(() => table.LookupYFromX(1));
			table.Add(10, 100);
			table.Add(20, 120);
			// 5 lies halfway from (0,0) to (10,100), giving 50; 15 lies halfway from (10,100) to
			// (20,120), giving 110; 99, past the last point, stays at 120.
			Assert.Equal(50f, table.LookupYFromX(5));
			Assert.Equal(110f, table.LookupYFromX(15));
			Assert.Equal(120f, table.LookupYFromX(99));
			// The expected results fit a mapping of 0..10 onto 100..50: 5 gives 75, and 20, beyond
			// the end, is held at 50.
			Assert.Equal(75f, Calc.InterpolateAndLimit(5f, 0f, 10f, 100f, 50f));
			Assert.Equal(75.0, Calc.InterpolateAndLimit(5.0, 0.0, 10.0, 100.0, 50.0));
			Assert.Equal(50.0, Calc.InterpolateAndLimit(20.0, 0.0, 10.0, 100.0, 50.0));
		}

		[Fact]
		public void PackageAndLogFileHoldWhatWasWritten()
		{
			string folder = Path.Combine(Path.GetTempPath(), "ppid-core-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			string source = Path.Combine(folder, "notes.txt");
			File.WriteAllText(source, "first\nsecond");
			using (FileContainer package = FileContainer.Create(Path.Combine(folder, "box.pkg")))
				package.AddFile(source);
			using (FileContainer package = FileContainer.Open(Path.Combine(folder, "box.pkg"))) {
				Assert.Equal("first\nsecond", package.ReadText("/notes.txt"));
				Assert.Equal(new[] { "first", "second" }, package.ReadTextLines("/notes.txt"));
			}

			// Set one second early, so a log file written in the same second as this line still
			// passes the time filter below.
			DateTime before = DateTime.Now.AddSeconds(-1);
			using (LogFileListener log = new LogFileListener()) {
				log.Write("lamp ");
				log.WriteLine("on");
			}
			string debug = Path.Combine(Program.UserFolder, "Debug");
			Assert.Contains("\tlamp on", File.ReadAllText(Array.Find(new DirectoryInfo(debug).GetFiles(), f => f.LastWriteTime >= before).FullName));

			using (RemoteListener remote = new RemoteListener())
			using (NamedPipeClientStream client = new NamedPipeClientStream(".", RemoteListener.PipeServerName, PipeDirection.In)) {
				client.Connect(2000);
				Thread.Sleep(200);
				remote.WriteLine("lamp off");
				// The two second wait makes a missing line fail the test instead of hanging it.
				Task<string> line = new StreamReader(client).ReadLineAsync();
				Assert.True(line.Wait(2000), "no trace line through the pipe");
				Assert.EndsWith("\tlamp off", line.Result);
			}
		}

		[Fact]
		public void SystemExtensionsFormatDatesNumbersAndVersions()
		{
			DateTime time = new DateTime(2026, 3, 4, 5, 6, 7);
			Assert.Equal("2026-03-04 05:06:07", time.FormatToDateTime());
			Assert.Equal("2026-03-04 05-06-07", time.FormatToFilenamePart());
			Assert.Equal("2.01.030", new Version(2, 1, 30).Format());
			Assert.Equal("1.50", 1.5f.ToDeviceString("F2"));
		}
	}
}
