/*
 * Runs the online measurement page against a simulated instrument. Starting polls the instrument
 * at the chosen interval into a data table, a chart and optionally a tab-separated log file, and
 * stopping closes the connection. Other tests check that the interval and check boxes persist
 * after leaving the page, that leaving while measuring asks first, and that a lost connection is
 * shown and polling resumes once a simulator is back on the same port.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Norletec;
using Ppid.Pages;
using PpidSimulator;
using Xunit;

namespace Ppid.Tests
{
	public class OnlineMeasTests : IClassFixture<Instrument>
	{
		readonly Instrument _Instrument;

		public OnlineMeasTests(Instrument instrument)
		{
			_Instrument = instrument;
		}

		[Fact]
		public void StartPollsIntoValueChartAndLogFileAndStopDisconnects()
		{
			_Instrument.Load();
			string folder = Path.Combine(Path.GetTempPath(), "ppid-online-" + Guid.NewGuid().ToString("N"));
			// The log file goes to a new folder, so exactly one file is found there afterwards.
			ProgramSettings.OnlineDataOutputFolder = folder;
			PageOnlineMeas page = new PageOnlineMeas();
			using (Window window = new Window(page)) {
				((CheckBox) Ui.Field(page, "_ControlWriteLogfile")).Checked = true;
				// Interval index 0 is chosen through its menu handler. After about 2.6 s of
				// pumping, the table must hold 2 to 4 rows.
				Ui.Call(page, "_ControlDataIntervalLinkMenuItem_Click", new MenuItem { Tag = 0 }, EventArgs.Empty);
				Button start = Ui.Find<Button>(page, "Start");
				start.PerformClick();
				Ui.Pump(2600);
				Assert.Equal("ISOBUTENE", Ui.Text(page, "_ResultGasnameLabel"));
				Assert.Equal("x 1.00 ( 2-Methylpropene )", Ui.Text(page, "_ResultGasDetailsLabel"));
				DataTable data = (DataTable) Ui.Field(page, "_OnlineData");
				Chart chart = (Chart) Ui.Field(page, "_Chart");
				Assert.InRange(data.Rows.Count, 2, 4);
				// The chart gets one point per table row, and the value label shows the last row's
				// signal with two decimals.
				Assert.Equal(data.Rows.Count, chart.Series[0].Points.Count);
				Assert.Equal(((double) data.Rows[data.Rows.Count - 1]["pid.signal"]).ToString("F2"), Ui.Text(page, "_ResultValueLabel"));
				Assert.Equal("Stop", start.Text);
				start.PerformClick();
				// Stopping must leave the shared device's connection closed.
				Assert.False(PageDeviceBase.Device.Comm.IsOpen);

				string[] lines = File.ReadAllLines(Directory.GetFiles(folder).Single());
				// The log has a names line and a units line, then one line per row with time in
				// seconds and signal with two decimals. Row 1, at line index 3, is 1 second after
				// row 0.
				Assert.Equal(new[] { "Time\tPid Signal", "[sec]\t[ppm]" }, lines.Take(2));
				Assert.Equal(data.Rows.Count + 2, lines.Length);
				Assert.Equal("1\t" + ((double) data.Rows[1]["pid.signal"]).ToString("F2"), lines[3]);
			}
		}

		[Fact]
		public void IntervalAndCheckBoxesLast()
		{
			_Instrument.Load();
			// Defaults are loaded so that the three values set below are the only changes before
			// the page is left.
			Program.Config.LoadProgramDefault();
			PageOnlineMeas page = new PageOnlineMeas();
			using (Window window = new Window(page, new PageSettings())) {
				Ui.Call(page, "_ControlDataIntervalLinkMenuItem_Click", new MenuItem { Tag = 3 }, EventArgs.Empty);
				((CheckBox) Ui.Field(page, "_ControlClearDataOnStartCheckBox")).Checked = true;
				((CheckBox) Ui.Field(page, "_ControlWriteLogfile")).Checked = false;
				// Leaving through the second side bar item must keep the choices, which a new page
				// then reads back.
				Ui.Click(Ui.FindAll<Norletec.Gui.SideBarItem>(window.Form)[1]);
			}
			PageOnlineMeas again = new PageOnlineMeas();
			using (Window window = new Window(again)) {
				Assert.Equal(3, (int) Ui.Field(again, "_DataIntervalIndex"));
				Assert.True(((CheckBox) Ui.Field(again, "_ControlClearDataOnStartCheckBox")).Checked);
				Assert.False(((CheckBox) Ui.Field(again, "_ControlWriteLogfile")).Checked);
			}
		}

		[Fact]
		public void LeavingWhileMeasuringAsks()
		{
			_Instrument.Load();
			PageOnlineMeas page = new PageOnlineMeas();
			using (Window window = new Window(page, new PageSettings())) {
				Ui.Call(page, "_ControlDataIntervalLinkMenuItem_Click", new MenuItem { Tag = 0 }, EventArgs.Empty);
				Ui.Find<Button>(page, "Start").PerformClick();
				Ui.Pump(1100);
				// Answer sets the reply to the question asked on leaving. No keeps the page
				// active; Yes leaves it, and the polling timer must then be stopped.
				Ui.Answer("No");
				Ui.Click(Ui.FindAll<Norletec.Gui.SideBarItem>(window.Form)[1]);
				Assert.Same(page, window.Form.ActivePage);
				Ui.Answer("Yes");
				Ui.Click(Ui.FindAll<Norletec.Gui.SideBarItem>(window.Form)[1]);
				Assert.NotSame(page, window.Form.ActivePage);
				Assert.False(((Timer) Ui.Field(page, "_OnlineTimer")).Enabled);
			}
		}

		[Fact]
		public void ConnectionLostIsShownAndPollingGoesOnOnceBack()
		{
			// A separate simulator from the fixture's, so stopping it cuts only this test's
			// connection.
			Simulator simulator = new Simulator();
			int port = simulator.Start(0);
			var device = new Norletec.Instruments.Ppid.Device();
			// Only the settings configuration is read, and the connection is closed again before
			// the page starts polling.
			device.Connect("127.0.0.1:" + port);
			device.ConfigSettings.DeviceRead(device);
			device.Disconnect();
			PageDeviceBase.Device = device;
			PageOnlineMeas page = new PageOnlineMeas();
			using (Window window = new Window(page)) {
				Ui.Call(page, "_ControlDataIntervalLinkMenuItem_Click", new MenuItem { Tag = 0 }, EventArgs.Empty);
				Ui.Find<Button>(page, "Start").PerformClick();
				Ui.Pump(1500);
				// Stopping the simulator mid-run must bring up the "Connection lost" label within
				// 2.5 s.
				simulator.Dispose();
				Ui.Pump(2500);
				Assert.NotNull(Ui.Find<Label>(window.Form, "Connection lost"));
				DataTable data = (DataTable) Ui.Field(page, "_OnlineData");
				int count = data.Rows.Count;
				using (Simulator back = new Simulator()) {
					// A new simulator on the same port acts as the instrument returning. The row
					// count must then grow and the label go away.
					back.Start(port);
					Ui.Pump(3500);
					Assert.True(data.Rows.Count > count);
					Assert.Null(Ui.Find<Label>(window.Form, "Connection lost"));
				}
				Ui.Find<Button>(page, "Stop").PerformClick();
			}
		}
	}
}
