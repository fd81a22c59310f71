/*
 * Drives the logging pages against one simulated instrument shared by every test of the class; the
 * constructor loads it into the pages for each test instance. A test picks a data period through
 * the page's menu handler, clicks "Read from" and compares the grid with the records the simulator
 * itself returns for that log and period. It then saves an Excel report twice and checks the
 * report's Data and Overview sheets. Other tests cover the period choice lasting across pages, an
 * empty period, and the map of selected rows with GPS data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Norletec;
using Ppid.Pages;
using Xunit;

namespace Ppid.Tests
{
	public class LoggingPagesTests : IClassFixture<Instrument>
	{
		readonly Instrument _Instrument;
		/// <summary>
		/// A fresh folder per test instance, named with a new GUID, for the saved reports.
		/// </summary>
		readonly string _Folder = Path.Combine(Path.GetTempPath(), "ppid-logs-" + Guid.NewGuid().ToString("N"));

		public LoggingPagesTests(Instrument instrument)
		{
			_Instrument = instrument;
			// Load reads the instrument and hands it to the pages, so each test starts with the
			// configurations already read.
			_Instrument.Load();
			Directory.CreateDirectory(_Folder);
		}

		/// <summary>
		/// Asks the simulator directly for the records of a log ("0;100000" requests up to 100000
		/// from index 0). It keeps those whose time, the second field, is at or after begin, which
		/// is what a page should show for that period.
		/// </summary>
		List<string> Records(string log, DateTime begin)
		{
			bool reboot;
			return _Instrument.Simulator.Answer(log + ".values", "0;100000", out reboot).Split('\n')
				.Where(r => DateTime.ParseExact(r.Split(';')[1], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) >= begin).ToList();
		}

		/// <summary>
		/// Calls the page's private menu handler with the period index as Tag. The tests rely on
		/// index 1 meaning the last day, 5 the last two months, 6 all records and 7 a picked date.
		/// </summary>
		static void ChoosePeriod(PageLoggingBase page, int index)
		{
			Ui.Call(page, "_DataPeriodLinkMenuItem_Click", new MenuItem { Tag = index }, EventArgs.Empty);
		}

		[Fact]
		public void PeriodChoiceLastsAndASingleDateIsPicked()
		{
			// Program defaults are loaded first, so the period chosen here is the only change the
			// next page can read back.
			Program.Config.LoadProgramDefault();
			using (Window window = new Window(new PageLoggingEvent(), new PageSettings())) {
				ChoosePeriod((PageLoggingBase) window.Form.ActivePage, 5);
				// Leaving through the second side bar item must keep the chosen period, since a
				// new page then shows "Last 2 month".
				Ui.Click(Ui.FindAll<Norletec.Gui.SideBarItem>(window.Form)[1]);
			}
			PageLoggingEvent again = new PageLoggingEvent();
			using (Window window = new Window(again))
				Assert.Equal("Last 2 month", Ui.Find<LinkLabel>(again, "Last 2 month").Text);

			DateTime picked = DateTime.Today.AddDays(-3).AddHours(7);
			// The dialog handler is in place before _GetBeginTime asks for a date with index 7.
			// The begin time must be exactly the picked value, three days back at 7:00.
			Ui.OnForm<PickDateTimeDialog>(d => { d.Value = picked; Ui.Find<Button>(d, "OK").PerformClick(); });
			Assert.Equal(picked, (DateTime) Ui.Call(again, "_GetBeginTime", 7));
		}

		[Theory]
		[InlineData("log.data", typeof(PageLoggingDataAuto), 1), InlineData("log.manual", typeof(PageLoggingDataManual), 1)]
		[InlineData("log.alarm", typeof(PageLoggingAlarm), 1), InlineData("log.event", typeof(PageLoggingEvent), 1)]
		[InlineData("log.error", typeof(PageLoggingError), 6)]
		public void ReadGivesThePeriodsRecordsAndTheReportHoldsThem(string log, Type kind, int period)
		{
			PageLoggingBase page = (PageLoggingBase) Activator.CreateInstance(kind);
			using (Window window = new Window(page)) {
				ChoosePeriod(page, period);
				Ui.Pump(100);
				Ui.Find<Button>(page, "Read from").PerformClick();
				DataGridView grid = (DataGridView) Ui.Field(page, "_DataGridView");
				// the instrument gives its records oldest first; the alarm, event and error pages show the newest first
				List<string> expected = Records(log, period == 1 ? DateTime.Today.AddDays(-1) : DateTime.MinValue);
				// Index 1 covers records from the start of yesterday, and index 6, used for the
				// error log, covers all of them.
				List<string> shown = grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(";", ((DataRowView) r.DataBoundItem).Row.ItemArray)).ToList();
				// Only the automatic and manual data pages keep the instrument's order; the others
				// are compared with the reversed list.
				bool sorted = log != "log.data" && log != "log.manual";
				Assert.Equal(sorted ? Enumerable.Reverse(expected) : expected, shown);
				// Column 0 is hidden, and each header puts name and unit on two lines. TIME has no
				// unit, so its second line is empty.
				Assert.False(grid.Columns[0].Visible);
				Assert.Equal("TIME\n", grid.Columns[1].HeaderText);
				if (log == "log.data") Assert.Equal("PID RESULT\n[ppm]", grid.Columns[4].HeaderText);

				string report = Path.Combine(_Folder, log + " report.xlsx");
				Ui.Pump(100);
				// Saving twice tests the overwrite path: on the second pass, the message box that
				// asks is answered OK before the save button is clicked.
				for (int i = 0; i < 2; i++) {
					// saved again, the file dialog asks and the report is overwritten
					Ui.ChooseFile(report);
					if (i == 1) Ui.OnForm<Form>(f => Ui.Find<Button>(f, "OK").PerformClick(), f => f.GetType().Name == "MessageBoxForm");
					Ui.Find<Button>(page, "Save report file as").PerformClick();
				}
				using (XLWorkbook book = new XLWorkbook(report)) {
					var data = book.Worksheet("Data");
					// The Data sheet has two header rows, so records start at row 3. The last
					// record, in the instrument's order for every log, sits at row Count + 2, and
					// A3 must hold a number rather than text.
					Assert.Equal(expected.Count, data.LastRowUsed().RowNumber() - 2);
					Assert.Equal(expected.Last().Split(';')[0], data.Cell(expected.Count + 2, 1).GetString());
					Assert.Equal(XLDataType.Number, data.Cell("A3").DataType);
					if (sorted) {
						var overview = book.Worksheet("Overview");
						// The Overview sheet holds at most 20 records below its two header rows,
						// newest first. B3 therefore has the time of the newest record, which is
						// the last one the instrument gave.
						Assert.Equal(Math.Min(20, expected.Count), overview.Column(1).CellsUsed().Count() - 2);
						Assert.Equal(DateTime.Parse(expected.Last().Split(';')[1], CultureInfo.InvariantCulture), overview.Cell("B3").GetDateTime());
					}
				}
				Assert.NotNull(Ui.Find<Label>(window.Form, "Report saved : " + report));
			}
		}

		[Fact]
		public void EmptyPeriodSaysSo()
		{
			PageLoggingAlarm page = new PageLoggingAlarm();
			using (Window window = new Window(page)) {
				// Index 7 asks for a date, which is answered with the dialog's latest possible
				// value. No alarm falls in that period, so the message box that says so is
				// expected and closed.
				ChoosePeriod(page, 7);
				Ui.Pump(100);
				string said = null;
				Ui.OnForm<PickDateTimeDialog>(d => { d.Value = d.MaxDateTime; Ui.Find<Button>(d, "OK").PerformClick(); Ui.OnForm<Norletec.Gui.MessageBox>(box => { said = Ui.Find<Label>(box, "No items found") == null ? null : "said"; box.Close(); }); });
				Ui.Find<Button>(page, "Read from").PerformClick();
				Assert.Equal("said", said);
				Assert.Equal(0, ((DataGridView) Ui.Field(page, "_DataGridView")).Rows.Count);
			}
		}

		[Fact]
		public void MapShowsTheSelectedRowsWithGpsData()
		{
			PageLoggingDataManual page = new PageLoggingDataManual();
			using (Window window = new Window(page)) {
				// Period 6 reads every manual record, so rows 0 to 2 exist for the selections
				// below.
				ChoosePeriod(page, 6);
				Ui.Pump(100);
				Ui.Find<Button>(page, "Read from").PerformClick();
				DataGridView grid = (DataGridView) Ui.Field(page, "_DataGridView");
				LinkLabel maps = Ui.Find<LinkLabel>(page, "Show selected item");
				Func<int, DataRow> row = i => ((DataRowView) grid.Rows[i].DataBoundItem).Row;

				grid.ClearSelection();
				grid.Rows[1].Selected = true;
				// Row 1 has a zero latitude. Showing only that row must bring up the no-valid-GPS
				// message instead of a map.
				Assert.Equal("0.000000", row(1)["gps.latitude"]);
				string said = null;
				Ui.OnForm<Norletec.Gui.MessageBox>(box => { said = Ui.Find<Label>(box, "No valid GPS data in selected items") == null ? null : "said"; box.Close(); });
				Ui.Click(maps);
				Assert.Equal("said", said);

				grid.Rows[0].Selected = true;
				grid.Rows[2].Selected = true;
				// The map is written as an HTML file in the temp folder. The newest file written
				// since one second before the click is taken to be it.
				DateTime before = DateTime.Now.AddSeconds(-1);
				Ui.OnForm<Norletec.Gui.MessageBox>(box => box.Close());
				Ui.Click(maps);
				string html = File.ReadAllText(new DirectoryInfo(Path.GetTempPath()).GetFiles("*.html").Where(f => f.LastWriteTime >= before).OrderBy(f => f.LastWriteTime).Last().FullName);
				// With rows 0 and 2 selected, the page must hold two "['PID signal" entries, one
				// per row. The entry for row 2 carries its latitude, longitude and the label
				// 'Sample 2'.
				Assert.Equal(2, html.Split(new[] { "['PID signal" }, StringSplitOptions.None).Length - 1);
				Assert.Contains("," + row(2)["gps.latitude"] + "," + row(2)["gps.longitude"] + ",'Sample 2']", html);
			}
		}
	}
}
