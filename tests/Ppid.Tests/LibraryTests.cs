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
				DeviceList found = DeviceList.Find("PPID");
				Assert.Contains(instrument.Connection, found.ConvertAll(d => d.Connection));
				Assert.Contains("PP-120345", DeviceList.FindAll().Serials);
				Assert.Empty(DeviceList.Find("OTHER"));
			}
		}

		[Fact]
		public void InstrumentFilesAreReadWrittenAndRestored()
		{
			using (Instrument instrument = new Instrument())
			using (Device device = Device.CreateAndConnect(instrument.Connection)) {
				Assert.Equal(new[] { "config.xml", "settings.txt", "system.txt" }, device.GetFileList());
				DeviceTxtFile text = DeviceTxtFile.OpenAndRead(device, "settings.txt");
				Assert.Equal("language=english\r\ncontrast=5\r\n", text.Text);
				text.Text = "language=norsk\r\n\r\ncontrast=7";
				text.Save(device);
				Assert.Equal("language=norsk\r\ncontrast=7\r\n", DeviceTxtFile.OpenAndRead(device, "settings.txt").Text);
				DeviceFile.Default(device, "settings.txt");
				Assert.Equal("language=english\r\ncontrast=5\r\n", DeviceTxtFile.OpenAndReadFast(device, "settings.txt").Text);

				DeviceXmlFile xml = DeviceXmlFile.OpenAndRead(device, "config.xml");
				Assert.Equal(5, xml.ReadInt("display/contrast"));
				xml.WriteInt("display/contrast", 8);
				xml.Save(device);
				Assert.Equal(8, DeviceXmlFile.OpenAndRead(device, "config.xml").ReadInt("display/contrast"));
				Assert.Throws<System.NorletecException>(() => DeviceFile.Erase(device, "system.txt"));
			}
		}

		[Fact]
		public void TagTextsWrittenToTheInstrumentsXmlReadBack()
		{
			TagTextList list = new TagTextList { new TagTextItem("Tank 1", "tank1"), new TagTextItem("Tank 2", "tank2") };
			DeviceXmlFile file = new DeviceXmlFile("tagtext.xml");
			list.SaveToDeviceXml(file);
			TagTextList read = TagTextList.FromDeviceXmlText(file.Text);
			Assert.Equal(2, read.Count);
			Assert.Equal("Tank 2", read[1].Name);
		}
	}
}
