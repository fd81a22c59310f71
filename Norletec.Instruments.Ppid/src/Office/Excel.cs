/*
 * The spreadsheet layer of the reports, over ClosedXML: a workbook that remembers the path it was
 * opened from, and the helpers that fill a template. Replace puts a value in place of a placeholder
 * in every cell of every sheet (as text, so "1.00" stays "1.00"), optionally colouring those cells;
 * FindCell gives the first cell holding exactly a text, or null; FillRowValues writes values into
 * consecutive cells of a row.
 */
using ClosedXML.Excel;

namespace Norletec.Office.Files.Excel
{
	public class XLWorkbook : ClosedXML.Excel.XLWorkbook
	{
		public XLWorkbook(string path)
			: base(path)
		{
			FilePath = path;
		}

		public string FilePath { get; private set; }
	}

	public static class XLWorkbookExtensions
	{
		public static void Replace(this IXLWorkbook book, string placeholder, string value)
		{
			Replace(book, placeholder, value, null);
		}

		public static void Replace(this IXLWorkbook book, string placeholder, string value, XLColor color)
		{
			foreach (IXLWorksheet sheet in book.Worksheets)
				foreach (IXLCell cell in sheet.CellsUsed()) {
					string text = cell.GetString();
					if (!text.Contains(placeholder)) continue;
					cell.SetValue<string>(text.Replace(placeholder, value ?? string.Empty));
					if (color != null) cell.Style.Font.FontColor = color;
				}
		}

		public static IXLCell FindCell(this IXLWorksheet sheet, string text)
		{
			foreach (IXLCell cell in sheet.CellsUsed())
				if (cell.GetString() == text) return cell;
			return null;
		}

		public static void FillRowValues(this IXLCell cell, object[] values)
		{
			for (int i = 0; i < values.Length; i++)
				cell.CellRight(i).SetValue(values[i]);
		}
	}
}
