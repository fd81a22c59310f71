/*
 * Drives the instrument service pages (connection, configuration, files, screens and trace) and
 * PageDevConfig against one simulated instrument shared by the class. Results of page actions are
 * checked on the instrument side by asking the simulator directly through Ask. Several tests also
 * change the simulator's state directly before a page action. Dialogs are answered by handlers or
 * answers set before the click that opens them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Norletec;
using Norletec.Instruments;
using Norletec.Instruments.Gui;
using Xunit;

namespace Ppid.Tests
{
	public class ServicePagesTests : IClassFixture<Instrument>
	{
		readonly Instrument _Instrument;
		/// <summary>
		/// A fresh folder per test instance for saved configuration files.
		/// </summary>
		readonly string _Folder = Path.Combine(Path.GetTempPath(), "ppid-service-" + Guid.NewGuid().ToString("N"));

		public ServicePagesTests(Instrument instrument)
		{
			_Instrument = instrument;
			Directory.CreateDirectory(_Folder);
			// the pages of 001 take the connection that another page left in the settings
			string connection = instrument.Connection;
			Program.Config.Access(ReadWriteMode.Write, "connection", ref connection);
		}

		/// <summary>
		/// Sends a command with an empty parameter straight to the simulator, bypassing the pages,
		/// and returns its answer. The reboot flag is ignored.
		/// </summary>
		string Ask(string command)
		{
			bool reboot;
			return _Instrument.Simulator.Answer(command, "", out reboot);
		}

		[Fact]
		public void DevicePageFindsChoosesAndRebootsTheInstrument()
		{
			PageDeviceTraceListener page = new PageDeviceTraceListener();
			using (new Window(page)) {
				// A connection that does not exist must give "no device found" and leave the page
				// disconnected.
				Ui.Call(page, "_ConnectionChangeItem_Click", new MenuItem("/dev/ttyNONE"), EventArgs.Empty);
				Assert.Equal("no device found", Ui.Text(page, "_DeviceIdentValueLabel"));
				Assert.False(page.DeviceConnected);

				DialogResult emptyDoubleClick = DialogResult.None;
				Ui.OnForm<DeviceSelectDialog>(d => {
					ListBox list = Ui.Find<ListBox>(d, l => l.Items.Count > 0);
					// With no entry selected, a double click must not close the dialog, so its
					// DialogResult stays None. Only then is the first entry picked and OK clicked.
					list.SelectedIndex = -1;
					Ui.Call(d, "_ListBox_DoubleClick", list, EventArgs.Empty);
					emptyDoubleClick = d.DialogResult;
					list.SelectedIndex = 0;
					Ui.Find<Button>(d, "OK").PerformClick();
				}, d => Ui.Find<ListBox>(d, l => l.Items.Count > 0) != null);
				Ui.Click(Ui.Find<LinkLabel>(page, "Find instrument"));
				Assert.Equal(DialogResult.None, emptyDoubleClick);
				// The header shows name, serial and TCP for the simulator, and the connection
				// label shows its address and port.
				Assert.Equal("Portable PID   # PP-120345   (TCP)", Ui.Text(page, "_DeviceIdentValueLabel"));
				Assert.Equal(_Instrument.Connection, Ui.Text(page, "_DeviceConnValueLabel"));

				// After a reboot request, the page must still count as connected.
				Ui.Click(Ui.Find<LinkLabel>(page, "Reboot instrument"));
				Assert.True(page.DeviceConnected);
			}
		}

		[Fact]
		public void ConfigurationListIsReadOnceTheInstrumentAnswers()
		{
			// The stored connection does not exist, so the page starts without an instrument until
			// the switch below.
			string none = "/dev/ttyNONE";
			Program.Config.Access(ReadWriteMode.Write, "connection", ref none);
			PageDeviceConfig page = new PageDeviceConfig();
			using (Window window = new Window(page, new PageDeviceTraceListener())) {
				// The connection change handler is declared on PageDeviceBase, so it is looked up
				// there and invoked on this page.
				typeof(PageDeviceBase).GetMethod("_ConnectionChangeItem_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(page, new object[] { new MenuItem(_Instrument.Connection), EventArgs.Empty });
				// entered while the instrument reboots, the list is not read and is asked for again later
				using (Device device = Device.CreateAndConnect(_Instrument.Connection))
					device.TransmitSafe("system.reboot");
				// Leaving and coming back makes the page ask for the configuration list. While the
				// instrument reboots it gets none; after two seconds it gets settings and factory.
				Ui.Click(Ui.FindAll<Norletec.Gui.SideBarItem>(window.Form)[1]);
				Ui.Click(Ui.FindAll<Norletec.Gui.SideBarItem>(window.Form)[0]);
				Assert.Null(Ui.Field(page, "_Configs"));
				System.Threading.Thread.Sleep(2000);
				Ui.Click(Ui.FindAll<Norletec.Gui.SideBarItem>(window.Form)[1]);
				Ui.Click(Ui.FindAll<Norletec.Gui.SideBarItem>(window.Form)[0]);
				Assert.Equal(new[] { "settings", "factory" }, Ui.Field(page, "_Configs"));
			}
		}

		// Opens the configuration page with the instrument's factory configuration read into its editor.
		void OnFactoryConfig(Action<PageDeviceConfig, Control> act)
		{
			PageDeviceConfig page = new PageDeviceConfig();
			using (new Window(page)) {
				// Factory is selected through the page's menu handler before the read, and every
				// test starts from serial M-4711.
				Ui.Call(page, "_SelectConfigItem_Click", new MenuItem("factory"), EventArgs.Empty);
				Ui.Find<Button>(page, "Read config").PerformClick();
				Control edit = (Control) Ui.Field(page, "_ConfigContentTextBox");
				Assert.Contains("<serial>M-4711</serial>", edit.Text);
				act(page, edit);
			}
		}

		[Fact]
		public void ConfigurationIsWrittenAndInvalidXmlRefused()
		{
			OnFactoryConfig((page, edit) => {
				string read = edit.Text;
				// Without its closing tag the XML is invalid. The error is acknowledged with OK,
				// and the instrument keeps M-4711.
				edit.Text = read.Replace("</root>", "");
				Ui.Answer("OK");
				Ui.Find<Button>(page, "Write config").PerformClick();
				Assert.Contains("M-4711", Ask("config.factory.read"));
				edit.Text = read.Replace("M-4711", "M-4712");
				// Valid XML with M-4712 is written once the question is answered No, and the
				// instrument must then hold it.
				Ui.Answer("No");
				Ui.Find<Button>(page, "Write config").PerformClick();
				Assert.Contains("M-4712", Ask("config.factory.read"));
			});
		}

		[Fact]
		public void ConfigurationIsReset()
		{
			OnFactoryConfig((page, edit) => {
				bool reboot;
				// The instrument is changed directly, so the editor still shows M-4711. Reset must
				// give the instrument back M-4711.
				_Instrument.Simulator.Answer("config.factory.write", edit.Text.Replace("M-4711", "M-4712"), out reboot);
				Ui.Answer("No");
				Ui.Find<Button>(page, "Reset config").PerformClick();
				Assert.Contains("M-4711", Ask("config.factory.read"));
			});
		}

		[Fact]
		public void ConfigurationIsSavedToAndLoadedFromAFile()
		{
			OnFactoryConfig((page, edit) => {
				string read = edit.Text, file = Path.Combine(_Folder, "factory.xml");
				// Saving writes the editor's text, with M-4712, to the file. The editor is then
				// set back to M-4711, and loading must restore M-4712 from the file.
				edit.Text = read.Replace("M-4711", "M-4712");
				Ui.ChooseFile(file);
				Ui.Click(Ui.Find<LinkLabel>(page, "Save to file"));
				Assert.Contains("M-4712", File.ReadAllText(file));
				edit.Text = read;
				Ui.ChooseFile(file);
				Ui.Click(Ui.Find<LinkLabel>(page, "Load from file"));
				Assert.Contains("M-4712", edit.Text);
			});
		}

		[Fact]
		public void FilesPageReadsWritesErasesRestoresAndExportsFiles()
		{
			PageDeviceFiles page = new PageDeviceFiles();
			using (new Window(page)) {
				ListBox files = (ListBox) Ui.Field(page, "_FilesListBox");
				// The file list fills while messages are pumped, so the test waits up to 5 s (50 x
				// 100 ms) for it.
				for (int i = 0; i < 50 && files.Items.Count == 0; i++) Ui.Pump(100);
				Assert.Equal(new[] { "config.xml", "settings.txt", "system.txt" }, files.Items.Cast<string>());
				files.SelectedItem = "settings.txt";
				// Double-clicking the selected name loads that file into the content box.
				Ui.Call(page, "_FilesListBox_DoubleClick", files, EventArgs.Empty);
				TextBox content = (TextBox) Ui.Field(page, "_FileContentTextBox");
				Assert.Equal("language=english\r\ncontrast=5\r\n", content.Text);

				content.Text += "\r\nvolume=3";
				Ui.Pump(100);
				Ui.Find<Button>(page, "Save").PerformClick();
				// The instrument must hold the text with a line break after the last line, even
				// though the edited text ends without one.
				using (Device device = Device.CreateAndConnect(_Instrument.Connection))
					Assert.Equal("language=english\r\ncontrast=5\r\nvolume=3\r\n", DeviceTxtFile.OpenAndRead(device, "settings.txt").Text);
				// Erase empties the content, and File default then brings back the original two
				// lines.
				Ui.Click(Ui.Find<LinkLabel>(page, "Erase file"));
				Assert.Equal("", content.Text);
				Ui.Click(Ui.Find<LinkLabel>(page, "File default"));
				Assert.Equal("language=english\r\ncontrast=5\r\n", content.Text);

				string exported = Path.Combine(Program.UserFolder, "Exported instrument files");
				// Any earlier export folder is removed, so Single finds only the file from this
				// export. That file must hold the serial and each file's heading and text.
				if (Directory.Exists(exported)) Directory.Delete(exported, true);
				Ui.Click(Ui.Find<LinkLabel>(page, "Export all"));
				string text = File.ReadAllText(Directory.GetFiles(exported).Single());
				Assert.Contains("Serialnumber : #PP-120345", text);
				Assert.Contains("--- File : system.txt", text);
				Assert.Contains("PPID system file", text);
			}
		}

		[Fact]
		public void ScreensPageReadsScaledAndFramedStoresCopiesAndSendsKeys()
		{
			PageDeviceScreens page = new PageDeviceScreens();
			using (Window window = new Window(page)) {
				((RadioButton) Ui.Field(page, "_Scale3RadioButton")).Checked = true;
				((CheckBox) Ui.Field(page, "_AddFrameCheckBox")).Checked = true;
				((CheckBox) Ui.Field(page, "_StoreImageAfterReadCheckBox")).Checked = true;
				Ui.Find<Button>(page, "Read screen").PerformClick();
				PictureBox picture = (PictureBox) Ui.Field(page, "_PictureBox");
				Bitmap before = (Bitmap) picture.Image;
				// At scale 3 with a frame, the image is 128 x 3 + 6 = 390 by 64 x 3 + 6 = 198, a
				// 3-pixel frame on every side. Pixel (1,1) lies in the frame and must be DimGray.
				Assert.Equal(new Size(128 * 3 + 6, 64 * 3 + 6), before.Size);
				Assert.Equal(Color.DimGray.ToArgb(), before.GetPixel(1, 1).ToArgb());
				// Screen pixel (20,0) starts at (3 + 20 x 3, 3) past the frame. Its colour is kept
				// to compare after the key press.
				int cursor = before.GetPixel(3 + 20 * 3, 3).ToArgb();
				// With storing on, the read image is saved as a PNG under the user data folder,
				// using the file name the page keeps.
				string stored = Path.Combine(Program.UserDataFolder, (string) Ui.Field(page, "_ImageFilename"));
				using (Image png = Image.FromFile(stored)) Assert.Equal(System.Drawing.Imaging.ImageFormat.Png, png.RawFormat);

				Ui.Click(Ui.Find<LinkLabel>(page, "Copy image"));
				Assert.NotNull(Ui.Find<Label>(window.Form, "Image copied to clipboard"));

				((CheckBox) Ui.Field(page, "_ReadAfterKeyPressCheckBox")).Checked = true;
				((Button) Ui.Field(page, "_KeyRightButton")).PerformClick();
				// With read after key press on, sending the right key must read a new image whose
				// pixel at the same spot differs.
				Assert.NotNull(Ui.Find<Label>(window.Form, "Key 'right' sended to instrument"));
				Bitmap after = (Bitmap) picture.Image;
				Assert.NotSame(before, after);
				Assert.NotEqual(cursor, after.GetPixel(3 + 20 * 3, 3).ToArgb());
			}
		}

		[Fact]
		public void TracePageShowsTheInstrumentsLinesOrItsErrorsOnly()
		{
			PageDeviceTraceListener page = new PageDeviceTraceListener();
			using (new Window(page)) {
				TextBox received = (TextBox) Ui.Field(page, "_ReceivedTextBox");
				Button start = Ui.Find<Button>(page, "Start");
				start.PerformClick();
				// Waits up to 5 s for an error line. Trace and error lines both appear, each after
				// a tab.
				for (int i = 0; i < 50 && !received.Text.Contains("error"); i++) Ui.Pump(100);
				Assert.Contains("\ttrace 1 lamp on, signal ok", received.Text);
				Assert.Contains("\terror 5 sensor timeout", received.Text);

				((CheckBox) Ui.Field(page, "_OptionErrorsOnlyCheckBox")).Checked = true;
				Ui.Click(Ui.Find<LinkLabel>(page, "Clear content"));
				// After clearing with errors only set, waits up to 10 s for new text, then stops
				// the trace. Every non-empty line must be an error.
				for (int i = 0; i < 100 && received.Text.Length == 0; i++) Ui.Pump(100);
				start.PerformClick();
				string[] lines = received.Lines.Where(l => l.Length > 0).ToArray();
				Assert.NotEmpty(lines);
				Assert.All(lines, l => Assert.Contains("\terror ", l));
			}
		}

		// Opens 006's instrument configuration page with all its configurations read.
		void OnDevConfig(Action<Ppid.Pages.PageDevConfig> act)
		{
			// Load gives PageDevConfig an instrument, and Read all fills every tab's editor.
			_Instrument.Load();
			Ppid.Pages.PageDevConfig page = new Ppid.Pages.PageDevConfig();
			using (new Window(page)) {
				Ui.Find<Button>(page, "Read all").PerformClick();
				act(page);
			}
		}

		[Fact]
		public void DevConfigPageReadsAll()
		{
			OnDevConfig(page => {
				Assert.Contains("<percent>78</percent>", Ui.Text(page, "_InstrumentStatusTextBox"));
				Assert.Contains("L-0815", Ui.Text(page, "_ConfigPidFactoryTextBox"));
				Assert.Contains("ACETONE", Ui.Text(page, "_ConfigResponseUserTextBox"));
			});
		}

		// Shows the settings tab and gives its editor.
		static Control SettingsTab(Ppid.Pages.PageDevConfig page)
		{
			TabControl tabs = (TabControl) Ui.Field(page, "_ConfigTabControl");
			tabs.SelectedTab = (TabPage) Ui.Field(page, "_ConfigSettingsTabPage");
			// The pump after selecting gives the tab time to show before its editor is used.
			Ui.Pump(100);
			return (Control) Ui.Field(page, "_ConfigSettingsTextBox");
		}

		[Fact]
		public void DevConfigPageWritesAConfigAndRefusesInvalidXml()
		{
			OnDevConfig(page => {
				Control settings = SettingsTab(page);
				string read = settings.Text;
				// An unclosed fragment is refused after OK, so the instrument keeps level 50.
				// Level 55, written with the question answered No, must then reach it.
				settings.Text = "<root><alarm>";
				Ui.Answer("OK");
				Ui.Find<Button>(page, "Write this config").PerformClick();
				Assert.Contains("<level>50</level>", Ask("config.settings.read"));

				settings.Text = read.Replace("<level>50</level>", "<level>55</level>");
				Ui.Answer("No");
				Ui.Find<Button>(page, "Write this config").PerformClick();
				Assert.Contains("<level>55</level>", Ask("config.settings.read"));
			});
		}

		[Fact]
		public void DevConfigPageResetsAConfig()
		{
			OnDevConfig(page => {
				bool reboot;
				// The instrument is set to level 55 directly, and Reset this config must bring it
				// back to 50.
				_Instrument.Simulator.Answer("config.settings.write", SettingsTab(page).Text.Replace("<level>50</level>", "<level>55</level>"), out reboot);
				Ui.Answer("No");
				Ui.Find<Button>(page, "Reset this config").PerformClick();
				Assert.Contains("<level>50</level>", Ask("config.settings.read"));
			});
		}

		[Fact]
		public void DevConfigPageSavesAll()
		{
			OnDevConfig(page => {
				string file = Path.Combine(_Folder, "all.xml");
				Ui.ChooseFile(file);
				Ui.Find<Button>(page, "Save all as").PerformClick();
				XmlDocument all = new XmlDocument();
				all.Load(file);
				// The saved file has one element per configuration under its root, in this order,
				// with the factory serial under FactorySettings/device/serial.
				Assert.Equal(new[] { "Settings", "FactorySettings", "PidFactorySettings", "UserResponseList" }, all.DocumentElement.ChildNodes.Cast<XmlNode>().Select(n => n.Name));
				Assert.Equal("PP-120345", all.SelectSingleNode("root/FactorySettings/device/serial").InnerText);
			});
		}
	}
}
