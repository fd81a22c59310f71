using Norletec.Instruments;
using Norletec.Instruments.TagText;
using Xunit;

namespace Ppid.Tests
{
	public class LibraryTests
	{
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
