/*
 * Builds the device reports. Each Create method copies an Excel template to the report path, opens
 * the copy through the Norletec workbook wrapper, lets ApplyCommonProperties replace the shared
 * ##name## markers, fills the log-specific parts from the matching LoggingData of the Device and
 * saves over the same path. Log rows reach the sheets through ParseRow, which relies on the column
 * types stored by LoggingData.Create. OpenMapsViewer instead fills an HTML template with markers
 * for the given rows and opens the page from a temporary file, and CreatePath names the report
 * files.
 */
using ClosedXML.Excel;
using Norletec.Office.Files.Excel;
using XLWorkbook = Norletec.Office.Files.Excel.XLWorkbook;
using System;
using System.Collections.Generic;
using System.IO;

namespace Norletec.Instruments.Ppid {
	#region Documents
	public class DeviceReports {
		/// <summary>
		/// The template paths are built once, when the class is first used, from the executable's
		/// folder; a missing template shows up only when a report copies or reads it.
		/// </summary>
		public readonly static String TemplateMapsViewerPath = Path.Combine(Norletec.Program.ExecutableFolder, @"Templates\Maps.Viewer.Template.html");
		public readonly static String TemplateSettingsPath = Path.Combine(Norletec.Program.ExecutableFolder, @"Templates\Report.Settings.Template.xlsx");
		public readonly static String TemplateLoggingDataAutoPath = Path.Combine(Norletec.Program.ExecutableFolder, @"Templates\Report.LoggingDataAuto.Template.xlsx");
		public readonly static String TemplateLoggingDataManualPath = Path.Combine(Norletec.Program.ExecutableFolder, @"Templates\Report.LoggingDataManual.Template.xlsx");
		public readonly static String TemplateLoggingAlarmPath = Path.Combine(Norletec.Program.ExecutableFolder, @"Templates\Report.LoggingAlarm.Template.xlsx");
		public readonly static String TemplateLoggingEventPath = Path.Combine(Norletec.Program.ExecutableFolder, @"Templates\Report.LoggingEvent.Template.xlsx");
		public readonly static String TemplateLoggingErrorPath = Path.Combine(Norletec.Program.ExecutableFolder, @"Templates\Report.LoggingError.Template.xlsx");

		// Open the viewer based on provided datasource
		public static void OpenMapsViewer(String templatepath, Device device, List<System.Data.DataRow> datarows, ref Boolean hasgpsdata) {
			// Build Location data
			List<String> locationitems = new List<String>();
			// The casts are direct, so each row must carry gps.latitude, gps.longitude, time,
			// pid.result and comment as strings.
			foreach (var item in datarows) {
				String lat = (String)item["gps.latitude"];
				String lon = (String)item["gps.longitude"];
				String tim = (String)item["time"];
				String pid = (String)item["pid.result"];
				String cmt = (String)item["comment"];

				// A row is left off the map only when latitude and longitude both begin with
				// "0.000000"; a row with a single zero coordinate is kept.
				if (lat.StartsWith("0.000000") & lon.StartsWith("0.000000")) {
					continue;
				}

				String label = "PID signal " + pid + "ppm   " + tim;

				// Label and comment go into single-quoted strings, while latitude and longitude
				// are inserted as they are. For example, pid "1.5", time "12:00", lat "59.1", lon
				// "10.2" and comment "ok" give ['PID signal 1.5ppm   12:00',59.1,10.2,'ok'].
				String markitem = @"['" + _EscapeJs(label) + "'," + lat + "," + lon + ",'" + _EscapeJs(cmt) + "']";
				locationitems.Add(markitem);
			}

			// When no marker was made, the caller learns it through hasgpsdata, and the template
			// is neither read nor opened.
			hasgpsdata = (0 != locationitems.Count);
			if (false == hasgpsdata) {
				return;
			}

			//======================================================================
			//----------------- Fill-Template JS Functions -------------------------
			//----------------- Save-and-Navigate to page --------------------------
			String content = null;
			using (StreamReader reader = File.OpenText(templatepath)) {
				content = reader.ReadToEnd();
			}

			// Create Locations data
			String locations = String.Join(",", locationitems);
			// Two markers A and B give the text "A,B" in place of ##locations##; with no markers
			// the method has already returned, so this text is never empty.
			content = content.Replace(@"##locations##", locations);

			var currentTime = DateTime.Now;
			// Date and time are the moment the page is built, not values taken from the rows.
			content = content.Replace(@"##date##", currentTime.FormatToDate());
			content = content.Replace(@"##time##", currentTime.FormatToTime());
			content = content.Replace(@"##serialnumber##", @"#" + device.Serialnumber);

			// Save index-content and start 
			String destinationpath = Path.GetTempFileName();
			// GetTempFileName creates an empty .tmp file; it is deleted and only its name is
			// reused with the .html extension, so the page goes to a new file and no .tmp file is
			// left behind.
			File.Delete(destinationpath);
			destinationpath = Path.ChangeExtension(destinationpath, "html");
			using (StreamWriter writer = File.CreateText(destinationpath)) {
				writer.Write(content);
			}

			// Start new process 
			// which reads the Html file from the specified directory
			System.Diagnostics.Process.Start(destinationpath);
		}

		/// <summary>
		/// Prepares text for a single-quoted JavaScript string; a null value comes back null, and
		/// the concatenation in the caller then adds nothing.
		/// </summary>
		static String _EscapeJs(String value) {
			if (null == value) {
				return value;
			}
			// Backslashes are doubled first, so the backslashes added by the later replacements
			// are not doubled again. For example, it's becomes it\'s, a line break becomes \n, and
			// "<" becomes \x3C.
			return value.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n").Replace("<", "\\x3C");
		}

		// --------------------- MANUAL -----------------------------------------------
		#region MANUAL

		public static void CreateLoggingDataManual(Device device, String xltemplatepath, String xlreportpath, DateTime time) {
			// The folder is created if needed and the template is copied over any earlier report,
			// so each run starts from the template; opening the copy makes FilePath the report
			// path used for ##filetitle##.
			System.IO.Directory.CreateDirectory(Path.GetDirectoryName(xlreportpath));
			System.IO.File.Copy(xltemplatepath, xlreportpath, true);
			var book = new XLWorkbook(xlreportpath);

			ApplyCommonProperties(device, book, time);

			// Use data
			var logdata = device.LoggingManual;
			String loggingfirst = "";
			String logginglast = "";
			// First and last entries come from the second column of the first and last table rows;
			// with no rows both markers are replaced with empty text.
			if (0 != logdata.DataTable.Rows.Count) {
				var firstrow = logdata.DataTable.Rows[0];
				var lastrow = logdata.DataTable.Rows[logdata.DataTable.Rows.Count - 1];

				loggingfirst = firstrow[1].ToString();
				logginglast = lastrow[1].ToString();
			}

			book.Replace(@"##loggingdatafirst##", loggingfirst);
			book.Replace(@"##loggingdatalast##", logginglast);

			var sheet = book.Worksheets.Worksheet("Data");
			// Rows go from cell A3 downwards, one sheet row per table row in table order, with the
			// typed values from ParseRow; rows 1 and 2 are left as the template has them.
			var currentCell = sheet.Cell("A3");
			foreach (System.Data.DataRow row in logdata.DataTable.Rows) {
				var values = logdata.ParseRow(row);
				currentCell.FillRowValues(values);
				currentCell = currentCell.CellBelow();
			}

			book.SaveAs(xlreportpath);
		}
		#endregion

		// ---------------------- ERROR -----------------------------------------------
		#region ERROR

		public static void CreateLoggingError(Device device, String xltemplatepath, String xlreportpath, DateTime time) {
			// Same steps as the manual report, for the error log, plus an overview of the last
			// table rows.
			System.IO.Directory.CreateDirectory(Path.GetDirectoryName(xlreportpath));
			System.IO.File.Copy(xltemplatepath, xlreportpath, true);
			var book = new XLWorkbook(xlreportpath);

			ApplyCommonProperties(device, book, time);

			// Use data
			var logdata = device.LoggingError;
			String loggingfirst = "";
			String logginglast = "";
			if (0 != logdata.DataTable.Rows.Count) {
				var firstrow = logdata.DataTable.Rows[0];
				var lastrow = logdata.DataTable.Rows[logdata.DataTable.Rows.Count - 1];

				loggingfirst = firstrow[1].ToString();
				logginglast = lastrow[1].ToString();
			}

			book.Replace(@"##loggingdatafirst##", loggingfirst);
			book.Replace(@"##loggingdatalast##", logginglast);

			// Overview part
			var overviewsheet = book.Worksheets.Worksheet("Overview");
			// The Overview sheet can hold up to 20 column anchors, ##table0## to ##table19##. Each
			// anchor found is cleared, and a missing one stays null in the list, so position i
			// still belongs to column i.
			var currentCellList = new List<IXLCell>();
			for (int i = 0; i < 20; ++i) {
				var cell = overviewsheet.FindCell("##table" + i + "##");
				currentCellList.Add(cell);
				if (null != cell) {
					cell.Value = String.Empty;
				}
			}

			for (int j = 0; j < 20; ++j) {
				// Rows are taken from the end of the table backwards, for at most 20 rows. With 5
				// rows, j = 0 to 4 gives indices 4, 3, 2, 1, 0, and j = 5 gives -1, which ends the
				// loop.
				int index = logdata.DataTable.Rows.Count - 1 - j;
				if (index < 0) {
					break;
				}

				var row = logdata.DataTable.Rows[index];
				var values = logdata.ParseRow(row);
				for (int i = 0; i < values.Length; ++i) {
					var value = values[i];
					// Each anchor that was written moves one cell down, so values stack under
					// their marker; a column whose marker is missing is skipped.
					var cell = currentCellList[i];
					if (null != cell) {
						cell.SetValue(value);
						currentCellList[i] = cell.CellBelow();
					}
				}
			}

			// Data part
			var sheet = book.Worksheets.Worksheet("Data");
			// The Data sheet still gets every row, in table order, after the reversed overview.
			var currentCell = sheet.Cell("A3");
			foreach (System.Data.DataRow row in logdata.DataTable.Rows) {
				var values = logdata.ParseRow(row);
				currentCell.FillRowValues(values);
				currentCell = currentCell.CellBelow();
			}

			book.SaveAs(xlreportpath);
		}
		#endregion

		// -------------------- EVENT ---------------------------------------------
		#region EVENT

		public static void CreateLoggingEvent(Device device, String xltemplatepath, String xlreportpath, DateTime time) {
			// Same steps as the error report, for the event log.
			System.IO.Directory.CreateDirectory(Path.GetDirectoryName(xlreportpath));
			System.IO.File.Copy(xltemplatepath, xlreportpath, true);
			var book = new XLWorkbook(xlreportpath);

			ApplyCommonProperties(device, book, time);

			// Use data
			var logdata = device.LoggingEvent;
			String loggingfirst = "";
			String logginglast = "";
			if (0 != logdata.DataTable.Rows.Count) {
				var firstrow = logdata.DataTable.Rows[0];
				var lastrow = logdata.DataTable.Rows[logdata.DataTable.Rows.Count - 1];

				loggingfirst = firstrow[1].ToString();
				logginglast = lastrow[1].ToString();
			}

			book.Replace(@"##loggingdatafirst##", loggingfirst);
			book.Replace(@"##loggingdatalast##", logginglast);

			// Overview part
			var overviewsheet = book.Worksheets.Worksheet("Overview");
			var currentCellList = new List<IXLCell>();
			for (int i = 0; i < 20; ++i) {
				var cell = overviewsheet.FindCell("##table" + i + "##");
				currentCellList.Add(cell);
				if (null != cell) {
					cell.Value = String.Empty;
				}
			}

			// With 30 rows the overview shows indices 29 down to 10, twenty rows, while the Data
			// sheet below gets all 30.
			for (int j = 0; j < 20; ++j) {
				int index = logdata.DataTable.Rows.Count - 1 - j;
				if (index < 0) {
					break;
				}

				var row = logdata.DataTable.Rows[index];
				var values = logdata.ParseRow(row);
				for (int i = 0; i < values.Length; ++i) {
					var value = values[i];
					var cell = currentCellList[i];
					if (null != cell) {
						cell.SetValue(value);
						currentCellList[i] = cell.CellBelow();
					}
				}
			}

			// Data part
			var sheet = book.Worksheets.Worksheet("Data");
			var currentCell = sheet.Cell("A3");
			foreach (System.Data.DataRow row in logdata.DataTable.Rows) {
				var values = logdata.ParseRow(row);
				currentCell.FillRowValues(values);
				currentCell = currentCell.CellBelow();
			}

			book.SaveAs(xlreportpath);
		}
		#endregion

		//-------------------------------- ALARM -------------------------------
		#region ALARM

		public static void CreateLoggingAlarm(Device device, String xltemplatepath, String xlreportpath, DateTime time) {
			// Same steps as the error report, for the alarm log.
			System.IO.Directory.CreateDirectory(Path.GetDirectoryName(xlreportpath));
			System.IO.File.Copy(xltemplatepath, xlreportpath, true);
			var book = new XLWorkbook(xlreportpath);

			ApplyCommonProperties(device, book, time);

			// Use data
			var logdata = device.LoggingAlarm;
			String loggingfirst = "";
			String logginglast = "";
			if (0 != logdata.DataTable.Rows.Count) {
				var firstrow = logdata.DataTable.Rows[0];
				var lastrow = logdata.DataTable.Rows[logdata.DataTable.Rows.Count - 1];

				loggingfirst = firstrow[1].ToString();
				logginglast = lastrow[1].ToString();
			}

			book.Replace(@"##loggingdatafirst##", loggingfirst);
			book.Replace(@"##loggingdatalast##", logginglast);

			// Overview part
			var overviewsheet = book.Worksheets.Worksheet("Overview");
			var currentCellList = new List<IXLCell>();
			for (int i = 0; i < 20; ++i) {
				var cell = overviewsheet.FindCell("##table" + i + "##");
				currentCellList.Add(cell);
				if (null != cell) {
					cell.Value = String.Empty;
				}
			}

			// With fewer than 20 rows the overview shows all of them, last table row on top;
			// anchors below stay cleared.
			for (int j = 0; j < 20; ++j) {
				int index = logdata.DataTable.Rows.Count - 1 - j;
				if (index < 0) {
					break;
				}

				var row = logdata.DataTable.Rows[index];
				var values = logdata.ParseRow(row);
				for (int i = 0; i < values.Length; ++i) {
					var value = values[i];
					var cell = currentCellList[i];
					if (null != cell) {
						cell.SetValue(value);
						currentCellList[i] = cell.CellBelow();
					}
				}
			}

			// Data part
			var sheet = book.Worksheets.Worksheet("Data");
			var currentCell = sheet.Cell("A3");
			foreach (System.Data.DataRow row in logdata.DataTable.Rows) {
				var values = logdata.ParseRow(row);
				currentCell.FillRowValues(values);
				currentCell = currentCell.CellBelow();
			}

			book.SaveAs(xlreportpath);
		}
		#endregion

		//-------------------------------- SETTINGS -------------------------------
		#region SETTINGS

		public static void CreateSettings(Device device, String xltemplatepath, String xlreportpath, DateTime time) {
			System.IO.Directory.CreateDirectory(Path.GetDirectoryName(xlreportpath));
			System.IO.File.Copy(xltemplatepath, xlreportpath, true);
			var book = new XLWorkbook(xlreportpath);

			// The settings report has no log part; only the markers of ApplyCommonProperties are
			// filled.
			ApplyCommonProperties(device, book, time);
			book.SaveAs(xlreportpath);
		}
		#endregion

		//-------------------------------- AUTOMATIC -------------------------------
		#region AUTOMATIC

		public static void CreateLoggingDataAuto(Device device, String xltemplatepath, String xlreportpath, DateTime time) {
			System.IO.Directory.CreateDirectory(Path.GetDirectoryName(xlreportpath));
			System.IO.File.Copy(xltemplatepath, xlreportpath, true);
			var book = new XLWorkbook(xlreportpath);

			ApplyCommonProperties(device, book, time);

			// Use data
			var logdata = device.LoggingAuto;
			String loggingfirst = "";
			String logginglast = "";
			if (0 != logdata.DataTable.Rows.Count) {
				var firstrow = logdata.DataTable.Rows[0];
				var lastrow = logdata.DataTable.Rows[logdata.DataTable.Rows.Count - 1];

				loggingfirst = firstrow[1].ToString();
				logginglast = lastrow[1].ToString();
			}

			book.Replace(@"##loggingdatafirst##", loggingfirst);
			book.Replace(@"##loggingdatalast##", logginglast);

			var sheet = book.Worksheets.Worksheet("Data");
			var currentCell = sheet.Cell("A3");
			foreach (System.Data.DataRow row in logdata.DataTable.Rows) {
				var values = logdata.ParseRow(row);
				currentCell.FillRowValues(values);
				currentCell = currentCell.CellBelow();
			}

			book.SaveAs(xlreportpath);
		}
		#endregion

		/// <summary>
		/// For example, folder F, type "Alarm" and serial number 1234 give F\PPID Alarm 1234
		/// (…).xlsx, with the time part from FormatToFilenamePart; an empty or blank serial number
		/// becomes "[unknown]".
		/// </summary>
		public static String CreatePath(Device device, String folder, String typedesc, DateTime time) {
			String serialnumber = device.Serialnumber;
			if (String.IsNullOrWhiteSpace(serialnumber)) {
				serialnumber = "[unknown]";
			}

			String path = Path.Combine(folder, "PPID " + typedesc + " " + serialnumber + " (" + time.FormatToFilenamePart() + ").xlsx");
			return path;
		}

		public static void ApplyCommonProperties(Device device, XLWorkbook book, DateTime time) {
			XLColor resultColor = null;
			// ##filetitle## takes the file name of book.FilePath, so the workbook must already be
			// opened from the report path.
			book.Replace(@"##filetitle##", Path.GetFileName(book.FilePath));
			book.Replace(@"##date##", time.FormatToDate());
			book.Replace(@"##time##", time.FormatToTime());

			// Device
			book.Replace(@"##serialnumber##", @"#" + device.Serialnumber);
			book.Replace(@"##software##", device.Software);

			// Pid
			book.Replace(@"##pidmoduleserialnumber##", @"#" + device.ConfigPidFactory.ModuleSerialnumber);
			book.Replace(@"##pidlampserialnumber##", @"#" + device.ConfigPidFactory.LampSerialnumber);

			// Settings used
			book.Replace(@"##responsedisplay##", device.ConfigSettings.ResponseDisplay);
			book.Replace(@"##responsecommon##", device.ConfigSettings.ResponseCommon);
			book.Replace(@"##responsefactor##", device.ConfigSettings.ResponseFactor);

			book.Replace("##calibstdlast##", device.ConfigSettings.CalibStdLast);
			// Red is passed only when the expired flag is set, and only for the next-date cell;
			// otherwise the colour argument is null.
			resultColor = (device.ConfigSettings.CalibStdExpired) ? XLColor.Red : null;
			book.Replace("##calibstdnext##", device.ConfigSettings.CalibStdNext, resultColor);

			book.Replace("##calibusrlast##", device.ConfigSettings.CalibUsrLast);
			resultColor = (device.ConfigSettings.CalibUsrExpired) ? XLColor.Red : null;
			book.Replace("##calibusrnext##", device.ConfigSettings.CalibUsrNext, resultColor);

			book.Replace("##alarmlevello##", device.ConfigSettings.AlarmLevelLO);
			book.Replace("##alarmlevelhi##", device.ConfigSettings.AlarmLevelHI);

			// Status
			resultColor = (device.DeviceStatus.AccuPercentWarning) ? XLColor.Red : null;
			// The value gets " %" appended, so 80 becomes "80 %", in red when the warning flag is
			// set.
			book.Replace("##accupercent##", device.DeviceStatus.AccuPercent + " %", resultColor);
		}
	}
	#endregion
}
