/*
 * Exercises library parts that work on files and values rather than on pages: finding instruments
 * by type, editing an XML file held on the instrument, and opening firmware as a plain record file
 * or as a password-protected zip with a description. It also covers reporting a firmware update
 * that cannot open its port, and saving and loading tag texts in plain and encrypted form and on
 * the instrument. Calibration and alarm values are parsed and formatted as well. Tests that need a
 * folder create a fresh one under the temp path, named with a new GUID, so runs do not see each
 * other's files.
 */
using System;
using System.IO;
using System.Threading;
using Ionic.Zip;
using Norletec.Instruments;
using Norletec.Instruments.TagText;
using Xunit;

namespace Ppid.Tests
{
	public class LibraryTests
	{
		[Fact]
		public void DeviceListFindsTheInstrument()
		{
			using (Instrument instrument = new Instrument()) {
				// Find filters by device type name: the simulator's connection is among the "PPID"
				// results, while a type no instrument has gives an empty list.
				DeviceList found = DeviceList.Find("PPID");
				Assert.Contains(instrument.Connection, found.ConvertAll(d => d.Connection));
				Assert.Contains("PP-120345", DeviceList.FindAll().Serials);
				Assert.Empty(DeviceList.Find("OTHER"));
			}
		}

		[Fact]
		public void InstrumentXmlFileValuesAreReadAndWritten()
		{
			using (Instrument instrument = new Instrument())
			using (Device device = Device.CreateAndConnect(instrument.Connection)) {
				// OpenAndRead reads the whole file from the instrument. Changes made with WriteInt
				// only reach the instrument through Save, which the re-read checks (contrast 5
				// becomes 8).
				DeviceXmlFile xml = DeviceXmlFile.OpenAndRead(device, "config.xml");
				Assert.Equal(5, xml.ReadInt("display/contrast"));
				xml.WriteInt("display/contrast", 8);
				xml.Save(device);
				Assert.Equal(8, DeviceXmlFile.OpenAndRead(device, "config.xml").ReadInt("display/contrast"));
				// Erasing system.txt is refused and reported as a NorletecException.
				Assert.Throws<System.NorletecException>(() => DeviceFile.Erase(device, "system.txt"));
			}
		}

		/// <summary>
		/// Writes a small S-record firmware file into the given folder and returns its path. Both
		/// firmware tests use it.
		/// </summary>
		static string Srec(string folder)
		{
			string path = Path.Combine(folder, "fw.srec");
			File.WriteAllText(path, "S0030000FC\r\nS3150800000000112233445566778899AABBCCDDEEFF57\r\nS315080000100102030405060708090A0B0C0D0E0F10C1\r\nS70508000000F2\r\n");
			return path;
		}

		[Fact]
		public void FirmwareFilesGiveRecordsAndDescription()
		{
			string folder = Path.Combine(Path.GetTempPath(), "ppid-fw-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			string srec = Srec(folder);
			// The packed file built below must give the same record count as this plain file.
			Assert.Equal(2, FirmwareFile.Open(srec).SrecLines.Count);

			string desc = Path.Combine(folder, "FirmwareDesc.xml");
			File.WriteAllText(desc, "<desc><device>PPID</device><software>2.01.040</software><hardware>1.01</hardware><hardware>1.02</hardware><remarks>test</remarks></desc>");
			string packed = Path.Combine(folder, "PPID.acifirm");
			// Packs the record file and its description at the zip root, under a password, into an
			// .acifirm file, which Open also accepts.
			using (ZipFile zip = new ZipFile()) {
				zip.Password = "fw";
				zip.AddFile(srec, "");
				zip.AddFile(desc, "");
				zip.Save(packed);
			}
			FirmwareFile firmware = FirmwareFile.Open(packed);
			Assert.Equal(2, firmware.SrecLines.Count);
			Assert.Equal("PPID", firmware.Device);
			Assert.Equal("2.01.040", firmware.Software);
			// The description lists two hardware entries, and Hardware is expected to be the later
			// one, 1.02.
			Assert.Equal("1.02", firmware.Hardware);
			// Opening a firmware path that does not exist throws FileNotFoundException.
			Assert.Throws<FileNotFoundException>(() => FirmwareFile.Open(Path.Combine(folder, "none.acifirm")));
		}

		[Fact]
		public void FirmwareUpdateReportsAMissingPort()
		{
			string folder = Path.Combine(Path.GetTempPath(), "ppid-fw-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			// The port name does not exist, so opening it fails. The update reports its end
			// through RunWorkerCompleted.
			FirmwareUpdate update = new FirmwareUpdate("/dev/ttyNONE", Srec(folder));
			ManualResetEvent done = new ManualResetEvent(false);
			Exception error = null;
			// The completion handler keeps the error and releases the waiting test thread.
			update.RunWorkerCompleted += (s, e) => { error = e.Error; done.Set(); };
			update.Start();
			// Waits at most ten seconds for completion. Afterwards the report status, the stored
			// error and the closed port are checked.
			Assert.True(done.WaitOne(10000));
			Assert.Equal("Error firmware update", update.Report.Status);
			Assert.NotNull(error);
			Assert.False(update.Comm.IsOpen);
		}

		[Fact]
		public void TagTextFilesSaveAndLoadInBothFormats()
		{
			string folder = Path.Combine(Path.GetTempPath(), "ppid-tags-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			TagTextList list = new TagTextList { new TagTextItem("Tank 1", "tank1"), new TagTextItem("Tank 2", "tank2") };
			list.Save(Path.Combine(folder, "tags.xml"));
			list.FileFormat = TagTextFileFormats.Crypted;
			list.Save(Path.Combine(folder, "tags.tagtext"));
			// Path of a plain temp file named after the first tag. It must not exist after either
			// saving or loading, so the encrypted format leaves no readable entry behind.
			string plain = Path.Combine(Path.GetTempPath(), "TagText.Tank 1.xml");
			Assert.False(File.Exists(plain), "plain entry left after saving");
			foreach (string file in new[] { "tags.xml", "tags.tagtext" }) {
				// Create is given each path in turn and must read both formats back to the same
				// names and store names.
				TagTextList read = TagTextList.Create(Path.Combine(folder, file));
				Assert.Equal(new[] { "Tank 1", "Tank 2" }, read.Names);
				Assert.Equal("tank2", read.FindByName("Tank 2").StoreName);
			}
			Assert.False(File.Exists(plain), "plain entry left after loading");
		}

		[Fact]
		public void CalibrationAndAlarmValuesParseAndFormat()
		{
			// Four semicolon-separated numbers are parsed in order, with the third being
			// UpperMeas. ToString writes them back with five decimals.
			CalibParams calib = CalibParams.ParseDevice("0.1;0;9.5;10");
			Assert.Equal(9.5, calib.UpperMeas);
			Assert.Equal("0.10000;0.00000;9.50000;10.00000", calib.ToString());
			CalibParams none;
			// A comma inside the first field makes TryParseDevice return false instead of
			// throwing, while only three fields make ParseDevice throw.
			Assert.False(CalibParams.TryParseDevice("0.1,0;9.5;10", out none));
			Assert.Throws<System.NorletecException>(() => CalibParams.ParseDevice("1;2;3"));
			// The second of the four fields is Low. FormatDevice writes three decimals, and a
			// field that is not a number throws.
			AlarmValues alarms = AlarmValues.ParseDevice("100;50;10;20");
			Assert.Equal(50, alarms.Low);
			Assert.Equal("100.000;50.000;10.000;20.000", alarms.FormatDevice());
			Assert.Throws<System.NorletecException>(() => AlarmValues.ParseDevice("100;x;10;20"));
		}

		[Fact]
		public void TagTextsWrittenToTheInstrumentsXmlReadBack()
		{
			TagTextList list = new TagTextList { new TagTextItem("Tank 1", "tank1"), new TagTextItem("Tank 2", "tank2") };
			using (Instrument instrument = new Instrument())
			using (Device device = Device.CreateAndConnect(instrument.Connection)) {
				DeviceXmlFile file = DeviceXmlFile.OpenAndRead(device, "config.xml");
				// SaveToDeviceXml changes the file in memory and Save sends it to the instrument.
				// Both readers, one from a DeviceXmlFile and one from its raw text, must then give
				// the same names back.
				list.SaveToDeviceXml(file);
				file.Save(device);
				Assert.Equal(list.Names, TagTextList.CreateFromDeviceXml(DeviceXmlFile.OpenAndRead(device, "config.xml")).Names);
				TagTextList read = TagTextList.FromDeviceXmlText(DeviceXmlFile.OpenAndRead(device, "config.xml").Text);
				Assert.Equal(list.Names, read.Names);
			}
		}
	}
}
