using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using Norletec.Instruments.Ppid;
using Xunit;
using Device = Norletec.Instruments.Ppid.Device;

namespace Ppid.Tests
{
	public class ReportTests : IClassFixture<Instrument>
	{
		readonly Device _Device = new Device();
		readonly string _Folder = Path.Combine(Path.GetTempPath(), "ppid-reports");

		public ReportTests(Instrument instrument)
		{
			_Device.Connect(instrument.Connection);
			foreach (var config in new ConfigBase[] { _Device.DeviceStatus, _Device.ConfigSettings, _Device.ConfigFactory, _Device.ConfigPidFactory })
				config.DeviceRead(_Device);
		}

		void ReadLog(LoggingData log)
		{
			Func<string, string[]> list = what => _Device.TransmitSafe(log.CommandName + "." + what, "?").ParameterAsStringArray;
			string values = _Device.TransmitSafe(log.CommandName + ".values", "0;1000").Parameter;
			log.Create(list("names"), list("units"), list("types"), values.Split('\n').Select(l => l.Split(';')).ToList());
		}

		[Fact]
		public void SettingsReportHoldsTheInstrumentsValues()
		{
			string path = Path.Combine(_Folder, "settings.xlsx");
			DeviceReports.CreateSettings(_Device, DeviceReports.TemplateSettingsPath, path, new DateTime(2026, 12, 1, 8, 30, 0));
			using (XLWorkbook book = new XLWorkbook(path)) {
				var sheet = book.Worksheet("Report");
				Func<string, IXLCell> value = label => sheet.CellsUsed().First(c => c.GetString() == label).CellRight();
				Assert.Equal("settings.xlsx", value("File").GetString());
				Assert.Equal("#PP-120345", value("Serial number").GetString());
				Assert.Equal("2.01.030", value("Software").GetString());
				Assert.Equal("1.00", value("Response factor").GetString());
				Assert.Equal(_Device.ConfigSettings.CalibUsrNext, value("User calibration, next").GetString());
				Assert.Equal(XLColor.Red, value("User calibration, next").Style.Font.FontColor);
				Assert.NotEqual(XLColor.Red, value("Standard calibration, next").Style.Font.FontColor);
				Assert.Equal("78 %", value("Battery").GetString());
			}
		}

		[Theory]
		[InlineData("auto"), InlineData("manual"), InlineData("alarm"), InlineData("event"), InlineData("error")]
		public void LoggingReportsHoldTheRowsTypedAndOverwrite(string kind)
		{
			var kinds = new Dictionary<string, Tuple<LoggingData, Action<Device, string, string, DateTime>, string>> {
				{ "auto", Tuple.Create<LoggingData, Action<Device, string, string, DateTime>, string>(_Device.LoggingAuto, DeviceReports.CreateLoggingDataAuto, DeviceReports.TemplateLoggingDataAutoPath) },
				{ "manual", Tuple.Create<LoggingData, Action<Device, string, string, DateTime>, string>(_Device.LoggingManual, DeviceReports.CreateLoggingDataManual, DeviceReports.TemplateLoggingDataManualPath) },
				{ "alarm", Tuple.Create<LoggingData, Action<Device, string, string, DateTime>, string>(_Device.LoggingAlarm, DeviceReports.CreateLoggingAlarm, DeviceReports.TemplateLoggingAlarmPath) },
				{ "event", Tuple.Create<LoggingData, Action<Device, string, string, DateTime>, string>(_Device.LoggingEvent, DeviceReports.CreateLoggingEvent, DeviceReports.TemplateLoggingEventPath) },
				{ "error", Tuple.Create<LoggingData, Action<Device, string, string, DateTime>, string>(_Device.LoggingError, DeviceReports.CreateLoggingError, DeviceReports.TemplateLoggingErrorPath) } };
			var report = kinds[kind];
			LoggingData log = report.Item1;
			ReadLog(log);
			string path = Path.Combine(_Folder, kind + ".xlsx");
			report.Item2(_Device, report.Item3, path, DateTime.Now);
			report.Item2(_Device, report.Item3, path, DateTime.Now);
			using (XLWorkbook book = new XLWorkbook(path)) {
				var data = book.Worksheet("Data");
				Assert.Equal(log.DataTable.Rows.Count, data.LastRowUsed().RowNumber() - 2);
				Assert.Equal(0, data.Cell("A3").GetValue<int>());
				Assert.Equal(DateTime.Parse((string) log.DataTable.Rows[0][1]), data.Cell("B3").GetDateTime());
				Assert.Equal(XLDataType.Number, data.Cell("A3").DataType);
				string last = (string) log.DataTable.Rows[log.DataTable.Rows.Count - 1][0];
				Assert.Equal(last, data.Cell(log.DataTable.Rows.Count + 2, 1).GetString());
				if (kind == "auto" || kind == "manual") return;
				var overview = book.Worksheet("Overview");
				Assert.Equal(Math.Min(20, log.DataTable.Rows.Count), overview.Column(1).CellsUsed().Count() - 2);
				Assert.Equal(data.Cell("B3").GetDateTime(), overview.Cell("B3").GetDateTime());
			}
		}

		[Fact]
		public void MapPageHoldsTheSelectedPointsWithGpsData()
		{
			ReadLog(_Device.LoggingAuto);
			List<DataRow> rows = _Device.LoggingAuto.DataTable.Rows.Cast<DataRow>().Take(8).ToList();
			bool hasgpsdata = false;
			DateTime before = DateTime.Now.AddSeconds(-1);
			try { DeviceReports.OpenMapsViewer(DeviceReports.TemplateMapsViewerPath, _Device, rows, ref hasgpsdata); } catch (Exception) { }
			Assert.True(hasgpsdata);
			string page = new DirectoryInfo(Path.GetTempPath()).GetFiles("*.html").Where(f => f.LastWriteTime >= before).OrderBy(f => f.LastWriteTime).Last().FullName;
			string html = File.ReadAllText(page);
			Assert.Contains("#PP-120345", html);
			Assert.Contains("," + rows[0]["gps.latitude"] + "," + rows[0]["gps.longitude"] + ",'Point 0']", html);
			Assert.DoesNotContain("0.000000,0.000000", html);
			Assert.Equal(7, html.Split(new[] { "['PID signal" }, StringSplitOptions.None).Length - 1);

			DeviceReports.OpenMapsViewer(DeviceReports.TemplateMapsViewerPath, _Device, new List<DataRow> { rows[3] }, ref hasgpsdata);
			Assert.False(hasgpsdata);
		}
	}
}
