/*
 * Program-wide globals. Whatever the host does not set is worked out from the entry assembly (title,
 * version, configuration, file name, icon) and from the user's documents folder (a folder named
 * after the program title). Config is the one settings document of the whole program.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Norletec
{
	public static class Program
	{
		static Program()
		{
			Config = new XmlConfig();
		}

		/// <summary>
		/// Culture of the resource texts; null uses the current UI culture.
		/// </summary>
		public static CultureInfo Culture { get; set; }

		public static XmlConfig Config { get; private set; }

		/// <summary>
		/// Owner of modal dialogs; the main window sets it.
		/// </summary>
		public static Form MainForm { get; set; }

		public static string DisbributorName { get; set; }

		public static string DistributorUrl { get; set; }

		static Assembly EntryAssembly
		{
			get { return Assembly.GetEntryAssembly() ?? typeof(Program).Assembly; }
		}

		static T EntryAttribute<T>() where T : Attribute
		{
			return (T) Attribute.GetCustomAttribute(EntryAssembly, typeof(T));
		}

		public static string Title
		{
			get {
				AssemblyTitleAttribute title = EntryAttribute<AssemblyTitleAttribute>();
				if (title != null && !String.IsNullOrEmpty(title.Title)) return title.Title;
				return ExecutableFileTitle;
			}
		}

		public static string Configuration
		{
			get {
				AssemblyConfigurationAttribute configuration = EntryAttribute<AssemblyConfigurationAttribute>();
				return configuration == null ? String.Empty : configuration.Configuration;
			}
		}

		public static Version ProductVersion
		{
			get { return EntryAssembly.GetName().Version ?? new Version(1, 0); }
		}

		public static string ExecutableFileTitle
		{
			get { return Path.GetFileNameWithoutExtension(EntryAssembly.Location); }
		}

		/// <summary>
		/// Folder of the program's files; the templates lie below it.
		/// </summary>
		public static string ExecutableFolder
		{
			get { return AppDomain.CurrentDomain.BaseDirectory; }
		}

		static Icon _Icon;

		public static Icon Icon
		{
			get {
				try {
					if (_Icon == null) _Icon = Icon.ExtractAssociatedIcon(EntryAssembly.Location);
				} catch (Exception) {}
				return _Icon;
			}
		}

		/// <summary>
		/// Writable folder of the user; it exists once asked for.
		/// </summary>
		public static string UserFolder
		{
			get {
				string documents = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
				string folder = Path.Combine(documents, Title);
				Directory.CreateDirectory(folder);
				return folder;
			}
		}

		public static string UserDataFolder
		{
			get { return UserFolder; }
		}
	}
}
