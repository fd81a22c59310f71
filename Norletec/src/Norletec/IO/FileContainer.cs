/*
 * Wraps a zip package and stores files as parts inside it. The constructor is private, so Create
 * or Open is the only way to get an instance; both open the package at once. The AddFile and Read
 * methods work on Package, and Close or Dispose closes it and sets it to null. Part paths are
 * relative paths that are turned into part URIs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;

namespace Norletec.IO
{
	public class FileContainer : IDisposable
	{
		FileContainer()
		{}
		
		public void Dispose()
		{
			// Dispose checks for null, so calling it twice or after Close does nothing.
			if (Package != null) {
				Package.Close();
				Package = null;
			}
		}
		
		public ZipPackage Package { get; private set; }

		
		public static FileContainer Create(string path)
		{
			FileContainer container = new FileContainer();
			// FileMode.Create replaces any existing file at the path.
			container.Package = (ZipPackage) System.IO.Packaging.Package.Open(path, FileMode.Create);
			return container;
		}
		
		public static FileContainer Open(string path)
		{
			FileContainer container = new FileContainer();
			container.Package = (ZipPackage) System.IO.Packaging.Package.Open(path, FileMode.Open);
			return container;
		}
		
		public void Close()
		{
			Package.Close();
			Package = null;
		}
		
		public void AddFile(string srcpath, string dstpath, string typename)
		{
			// With no destination, the part is named after the source file's name at the package
			// root.
			if (String.IsNullOrEmpty(dstpath)) dstpath = Path.Combine(Path.DirectorySeparatorChar.ToString(), Path.GetFileName(srcpath));
			if (String.IsNullOrEmpty(typename)) typename = "text/plain";
			
			// Convert local path to zip container package part relative path
			Uri partpath = PackUriHelper.CreatePartUri(new Uri(dstpath, UriKind.Relative));
			
			// Create the new part, and append its content to it
			PackagePart part = Package.CreatePart(partpath, typename, CompressionOption.Maximum);
			using (Stream src = File.OpenRead(srcpath)) {
				// The whole source file is read into one buffer the size of the file.
				byte[] buffer = new byte[src.Length];			
				src.Read(buffer, 0, buffer.Length);
				using (Stream dst = part.GetStream())
					dst.Write(buffer, 0, buffer.Length);
			}			
		}
		
		public void AddFile(string path)
		{
			AddFile(path, null, null);
		}
		
		public string ReadText(string partpath)
		{
			// Open part
			Uri path = PackUriHelper.CreatePartUri(new Uri(partpath, UriKind.Relative));
			// The package throws if no part exists at this URI.
			PackagePart part = Package.GetPart(path);
			
			// Extract contents to temporary file. This is need to ensure the data is read as proper lines.
			string temp = Path.GetTempFileName();
			using (Stream input = part.GetStream(FileMode.Open, FileAccess.Read)) {
				using (Stream output = File.Create(temp))
					input.CopyTo(output);
			}

			// Read file to string; the temporary file is deleted when it is closed
			using (TextReader reader = new StreamReader(new FileStream(temp, FileMode.Open, FileAccess.Read, FileShare.Read, 4096, FileOptions.DeleteOnClose))) {
				return reader.ReadToEnd();
			}
		}
		
		public List<string> ReadTextLines(string partpath)
		{
			// Splits on the whole newline of this system, so with "\r\n", "a\r\nb" gives "a", "b".
			string[] split = { Environment.NewLine };
			string[] lines = ReadText(partpath).Split(split, StringSplitOptions.None);
			return new List<string>(lines);
		}
		
		public System.Xml.XmlDocument ReadXml(string partpath)
		{
			// Open part
			Uri path = PackUriHelper.CreatePartUri(new Uri(partpath, UriKind.Relative));
			PackagePart part = Package.GetPart(path);
			
			// Read Xml document
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			// With no resolver, external DTDs and entities are not fetched while loading.
			doc.XmlResolver = null;
			using (Stream input = part.GetStream(FileMode.Open, FileAccess.Read)) {
				doc.Load(input);
			}
			
			return doc;
		}
	}
}
