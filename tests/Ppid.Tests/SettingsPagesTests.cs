/*
 * Drives the program's settings pages through their controls against one shared Instrument
 * fixture. It checks what the pages show, the report workbook they save, the user response list's
 * edit rules, its file import and export, the write to the instrument, and program settings
 * surviving a save and reload. Tests that open pages load the instrument first, build a Window
 * around one or more pages, and act through Ui's reflection helpers. Each file dialog or message
 * box must be queued with Ui.ChooseFile or Ui.Answer before the click that opens it, because that
 * click blocks in the modal loop.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Norletec;
using Norletec.Instruments.Ppid;
using Ppid.Pages;
using Xunit;

namespace Ppid.Tests
{
	/// <summary>
	/// xunit builds one Instrument for the whole class but a new class instance for each test, so
	/// the fixture's state carries across tests.
	/// </summary>
	public class SettingsPagesTests : IClassFixture<Instrument>
	{
		readonly Instrument _Instrument;
		/// <summary>
		/// A new folder name comes from each instance's Guid, so every test writes its files apart
		/// from the others.
		/// </summary>
		readonly string _Folder = Path.Combine(Path.GetTempPath(), "ppid-pages-" + Guid.NewGuid().ToString("N"));

		public SettingsPagesTests(Instrument instrument)
		{
			_Instrument = instrument;
			Directory.CreateDirectory(_Folder);
		}

		[Fact]
		public void SettingsPageShowsTheInstrumentSavesAndOpensItsReport()
		{
			_Instrument.Load();
			// The shell script acts as the report viewer: it writes its arguments to viewed.txt,
			// so the test can read which path the page asked to open.
			string viewed = Path.Combine(_Folder, "viewed.txt"), viewer = Path.Combine(_Folder, "viewer.sh");
			File.WriteAllText(viewer, "#!/bin/sh\necho \"$@\" > '" + viewed + "'\n");
			// WaitForExit makes sure the script is executable before the page can start it.
			System.Diagnostics.Process.Start("chmod", "+x '" + viewer + "'").WaitForExit();
			// Settings are reset before the viewer path is set, so nothing left by an earlier test
			// changes what the page does.
			ProgramSettings.Default();
			ProgramSettings.ReportApplicationPath = viewer;
			PageSettings page = new PageSettings();
			using (Window window = new Window(page)) {
				// The expected texts and colours depend on the instrument as loaded by Load above.
				Assert.Equal("#PP-120345", Ui.Text(page, "_SerialnumberTextBox"));
				Assert.Equal("x 1.00 ( 2-Methylpropene )", Ui.Text(page, "_ResponseCommonNameTextBox"));
				Assert.Equal("50 ppm", Ui.Text(page, "_AlarmLoValueTextBox"));
				Assert.Equal("78 %", Ui.Text(page, "_AccuPercentTextBox"));
				Assert.Equal(System.Drawing.Color.Red, ((Control) Ui.Field(page, "_CalibUsrNextValueTextBox")).ForeColor);
				Assert.NotEqual(System.Drawing.Color.Red, ((Control) Ui.Field(page, "_CalibStdNextValueTextBox")).ForeColor);

				string report = Path.Combine(_Folder, "settings report.xlsx");
				// The dialog answer is queued first; PerformClick then blocks in the save dialog
				// until Ui's timer fills in the path.
				Ui.ChooseFile(report);
				Ui.Find<Button>(page, "Save report file as").PerformClick();
				using (XLWorkbook book = new XLWorkbook(report)) {
					var sheet = book.Worksheet("Report");
					// Returns the cell just right of the first used cell whose text equals the
					// label; First throws if the label is absent.
					Func<string, IXLCell> value = label => sheet.CellsUsed().First(c => c.GetString() == label).CellRight();
					Assert.Equal("#PP-120345", value("Serial number").GetString());
					Assert.Equal("2.01.030", value("Software").GetString());
					Assert.Equal(XLColor.Red, value("User calibration, next").Style.Font.FontColor);
					Assert.NotEqual(XLColor.Red, value("Standard calibration, next").Style.Font.FontColor);
					Assert.Equal("78 %", value("Battery").GetString());
				}

				Ui.Click(Ui.Find<LinkLabel>(page, "Open report file"));
				// The viewer starts asynchronously, so messages are pumped for up to 50 × 100 ms =
				// 5 s until its output file appears.
				for (int i = 0; i < 50 && !File.Exists(viewed); i++) Ui.Pump(100);
				// Trim drops the newline that echo appends.
				Assert.Equal(report, File.ReadAllText(viewed).Trim());
			}
		}

		/// <summary>
		/// Setting Text on each box fires the page's validation, which the tests read through the
		/// accept button and the hint label.
		/// </summary>
		void SetEdit(Control page, string common, string display, string factor)
		{
			((TextBox) Ui.Field(page, "_CommonNameTextBox")).Text = common;
			((TextBox) Ui.Field(page, "_DisplayNameTextBox")).Text = display;
			((TextBox) Ui.Field(page, "_FactorTextBox")).Text = factor;
		}

		// Opens the user response page beside the settings page with the instrument's responses.
		void OnResponses(Action<PageUserResponseList, Window, int> act)
		{
			// The parsed count of user responses is what the page's count label must show, as
			// "count / 50".
			int count = ResponseList.ParseFromXml(_Instrument.Load().ConfigResponseUser).Count;
			PageUserResponseList page = new PageUserResponseList();
			// A second page gives the sidebar an item to leave to, which the removal test clicks.
			using (Window window = new Window(page, new PageSettings())) {
				Assert.Equal(count + " / 50", Ui.Text(page, "_ResponsesCountLabel"));
				act(page, window, count);
			}
		}

		[Fact]
		public void UserResponseEditRefusesWhatBreaksItsRules()
		{
			OnResponses((page, window, count) => {
				Button accept = (Button) Ui.Field(page, "_AcceptEditButton");
				Ui.Find<Button>(page, "Add new response").PerformClick();
				// Each tuple is common name, display name, factor, then the hint expected: 31 and
				// 21 characters exceed the limits, and a comma or 10.01 is rejected as a factor.
				foreach (var wrong in new[] {
					Tuple.Create("", "IPA", "6.00", "Common name\nmust NOT be empty"),
					Tuple.Create(new string('a', 31), "IPA", "6.00", "Common name\nmust be less than 30 characters"),
					Tuple.Create("Iso@propanol", "IPA", "6.00", "Common name\ninvalid characters : @"),
					Tuple.Create("Isopropanol", new string('I', 21), "6.00", "Display name\nmust be less than 20 characters"),
					Tuple.Create("Isopropanol", "IPA", "6,00", "Factor\nmust be typed in in format x.xx"),
					Tuple.Create("Isopropanol", "IPA", "10.01", "Factor\nmust be between 0.10 and 10.00") }) {
					SetEdit(page, wrong.Item1, wrong.Item2, wrong.Item3);
					Assert.False(accept.Enabled);
					Assert.Equal(wrong.Item4, Ui.Text(page, "_ResponseEditHintTextLabel"));
				}
			});
		}

		[Fact]
		public void UserResponseIsAddedUnwritten()
		{
			OnResponses((page, window, count) => {
				Button accept = (Button) Ui.Field(page, "_AcceptEditButton");
				Ui.Find<Button>(page, "Add new response").PerformClick();
				// The factor "6" is accepted without decimals.
				SetEdit(page, "Isopropanol", "IPA", "6");
				Assert.True(accept.Enabled);
				accept.PerformClick();
				Assert.Equal(count + 1 + " / 50", Ui.Text(page, "_ResponsesCountLabel"));
				// After the add, the label marks the list as differing from the instrument.
				Assert.Equal("Responses ( not written to instrument )", Ui.Text(page, "_ResponsesTextLabel"));
			});
		}

		[Fact]
		public void UserResponseIsEdited()
		{
			OnResponses((page, window, count) => {
				ListBox list = (ListBox) Ui.Field(page, "_ResponsesListBox");
				list.SelectedIndex = 0;
				// Pumping lets the page act on the new selection before Edit is clicked.
				Ui.Pump(100);
				Ui.Find<Button>(page, "Edit response").PerformClick();
				SetEdit(page, "Isopropanol", "IPA", "0.1");
				((Button) Ui.Field(page, "_AcceptEditButton")).PerformClick();
				// The typed "0.1" is stored as "0.10".
				Assert.Equal("0.10", ((ResponseItem) list.SelectedItem).Factor);
				Assert.Equal(count + " / 50", Ui.Text(page, "_ResponsesCountLabel"));
			});
		}

		[Fact]
		public void UserResponseIsRemovedAndLeavingUnwrittenAsks()
		{
			OnResponses((page, window, count) => {
				ListBox list = (ListBox) Ui.Field(page, "_ResponsesListBox");
				list.SelectedIndex = 0;
				Ui.Pump(100);
				Ui.Find<Button>(page, "Remove response").PerformClick();
				Assert.Equal(count - 1 + " / 50", Ui.Text(page, "_ResponsesCountLabel"));

				// With unwritten changes, leaving the page asks for confirmation; answering No
				// must keep the response page active.
				Ui.Answer("No");
				Ui.Click(Ui.FindAll<Norletec.Gui.SideBarItem>(window.Form)[1]);
				Assert.Same(page, window.Form.ActivePage);
			});
		}

		[Fact]
		public void UserResponsesGoThroughFilesAndToTheInstrument()
		{
			_Instrument.Load();
			PageUserResponseList page = new PageUserResponseList();
			using (Window window = new Window(page)) {
				string export = Path.Combine(_Folder, "exported.xml");
				Ui.ChooseFile(export);
				Ui.Find<Button>(page, "Export to file").PerformClick();
				Norletec.Instruments.DeviceXmlDocument exported = new Norletec.Instruments.DeviceXmlDocument();
				exported.Load(export);
				// The export holds the instrument's five user responses.
				Assert.Equal(5, ResponseList.ParseFromXml(exported).Count);

				File.WriteAllText(Path.Combine(_Folder, "two.xml"), "<root><item><ident>x</ident><common>Hexane</common><display>HEXANE</display><factor>4.30</factor></item>"
					+ "<item><ident>y</ident><common>Xylene</common><display>XYLENE</display><factor>0.40</factor></item></root>");
				Ui.ChooseFile(Path.Combine(_Folder, "two.xml"));
				Ui.Find<Button>(page, "Import from file").PerformClick();
				// Import replaces the list (2), while Add from file appends the export's five (7).
				Assert.Equal("2 / 50", Ui.Text(page, "_ResponsesCountLabel"));
				Ui.ChooseFile(export);
				Ui.Find<Button>(page, "Add from file").PerformClick();
				Assert.Equal("7 / 50", Ui.Text(page, "_ResponsesCountLabel"));

				Ui.Pump(100);
				// The Yes answer is queued for the confirmation that Write to instrument raises.
				Ui.Answer("Yes");
				Ui.Find<Button>(page, "Write to instrument").PerformClick();
				bool reboot;
				string written = _Instrument.Simulator.Answer("pid.responses.user.read", "", out reboot);
				// The idents x and y from the file come back as numbered User idents, in list
				// order.
				Assert.Contains("<ident>User 01</ident><common>Hexane</common>", written);
				Assert.Contains("<ident>User 07</ident><common>Ammonia</common>", written);
				Assert.Contains("<common>2-Methylpropene</common>", _Instrument.Simulator.Answer("config.settings.read", "", out reboot));
				Assert.Equal("Responses", Ui.Text(page, "_ResponsesTextLabel"));
			}
		}

		[Fact]
		public void ProgramSettingsTakeEffectAndLast()
		{
			_Instrument.Load();
			Program.Config.LoadProgramDefault();
			ProgramSettings.Default();
			PageProgramSettings settings = new PageProgramSettings();
			PageLoggingEvent events = new PageLoggingEvent();
			using (Window window = new Window(settings, events)) {
				string folder = Path.Combine(_Folder, "chosen reports");
				((TextBox) Ui.Field(settings, "_ReportFolderTextBox")).Text = folder;
				((CheckBox) Ui.Field(settings, "_ReportViewerOpenCheckBox")).Checked = true;
				window.Form.OpenPage(events);
				// OnCreateReportPath is called through reflection to show that the folder typed on
				// the other page takes effect without saving.
				Assert.StartsWith(Path.Combine(folder, "PPID logging event PP-120345"), (string) Ui.Call(events, "OnCreateReportPath", DateTime.Now));

				window.Form.OpenPage(settings);
				Ui.Click(Ui.Find<LinkLabel>(settings, "Apply default settings"));
				// Apply default settings brings the folder back to Reports under the user folder,
				// so it is typed again for the save.
				Assert.Equal(Path.Combine(Program.UserFolder, "Reports"), ((TextBox) Ui.Field(settings, "_ReportFolderTextBox")).Text);
				((TextBox) Ui.Field(settings, "_ReportFolderTextBox")).Text = folder;
			}
			// The asserts below need the page's values to have reached Program.Config before it is
			// saved.
			Program.Config.SaveFile();
			ProgramSettings.Default();
			// A fresh XmlConfig read back from disk shows the folder and the viewer option lasted.
			XmlConfig again = new XmlConfig();
			again.LoadProgramDefault();
			ProgramSettings.OnConfig(again, ReadWriteMode.Read);
			Assert.Equal(Path.Combine(_Folder, "chosen reports"), ProgramSettings.ReportOutputFolder);
			Assert.True(ProgramSettings.ReportOpenAfterSaving);
			// Defaults are written back and saved so later runs start from them.
			ProgramSettings.Default();
			ProgramSettings.OnConfig(Program.Config, ReadWriteMode.Write);
			Program.Config.SaveFile();
		}

		[Fact]
		public void ResponseRulesLimitsEqualityAndLookups()
		{
			// An empty ident, 31 characters of common name, 21 of display name, or a factor
			// outside 0.10 to 10.00 each throw; 30, 20, 10.00 and 0.10 are accepted.
			Assert.ThrowsAny<Exception>(() => new ResponseItem("", "Hexane", "HEXANE", "1.00"));
			Assert.ThrowsAny<Exception>(() => new ResponseItem("User 01", new string('a', 31), "HEXANE", "1.00"));
			Assert.ThrowsAny<Exception>(() => new ResponseItem("User 01", "Hexane", new string('H', 21), "1.00"));
			Assert.ThrowsAny<Exception>(() => new ResponseItem("User 01", "Hexane", "HEXANE", "0.09"));
			Assert.ThrowsAny<Exception>(() => new ResponseItem("User 01", "Hexane", "HEXANE", "10.5"));
			new ResponseItem("User 01", new string('a', 30), new string('H', 20), "10.00");
			new ResponseItem("User 01", "Hexane", "HEXANE", "0.10");

			ResponseList list = new ResponseList { new ResponseItem("User 01", "Hexane", "HEXANE", "4.30"), new ResponseItem("User 02", "Xylene", "XYLENE", "0.40") };
			ResponseList copy = (ResponseList) list.Clone();
			copy.Reverse();
			// Equals ignores order, since the reversed clone still compares equal.
			Assert.True(list.Equals(copy));
			copy[0] = new ResponseItem("User 02", "Xylene", "XYLENE", "0.41");
			Assert.False(list.Equals(copy));
			Assert.False(list.ContainsItem(copy[0]));
			// The lookups ignore case: "xylene" finds XYLENE and "user 01" finds User 01.
			Assert.Same(list[1], list.FindByDisplayName("xylene"));
			Assert.Same(list[0], list.FindByIdent("user 01"));
			Assert.Null(list.FindByIdent("User 03"));
			// Formatting to XML and parsing back gives an equal list.
			Assert.Equal(list, ResponseList.ParseFromXml(list.FormatToXml()));
		}
	}
}
