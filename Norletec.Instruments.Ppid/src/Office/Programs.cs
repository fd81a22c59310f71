/*
 * Finds the installed spreadsheet programs that open the reports: Excel, or its viewer. Each gives
 * the program's full path, or null where none is installed.
 */
using System;
using System.IO;
using System.Linq;

namespace Norletec.Office.Files
{
	public static class Programs
	{
		public static string FindExcelPath()
		{
			return _Find(@"Microsoft Office", "EXCEL.EXE");
		}

		public static string FindExcelViewerPath()
		{
			return _Find(@"Microsoft Office", "XLVIEW.EXE");
		}

		private static string _Find(string folder, string file)
		{
			foreach (Environment.SpecialFolder programs in new[] { Environment.SpecialFolder.ProgramFiles, Environment.SpecialFolder.ProgramFilesX86 }) {
				string installed = Environment.GetFolderPath(programs);
				if (String.IsNullOrEmpty(installed)) continue;
				string root = Path.Combine(installed, folder);
				if (!Directory.Exists(root)) continue;
				string found = Directory.EnumerateFiles(root, file, SearchOption.AllDirectories).FirstOrDefault();
				if (found != null) return found;
			}
			return null;
		}
	}
}
