/*
 * STAND-IN for the PPID instrument, which can't be had here. It listens on 127.0.0.1 and answers
 * the instrument's text protocol from state it keeps: a request is the line "command[ parameter]"
 * ended by CR LF (backslash, CR and LF of the parameter travel as \\, \r and \n); the answer is one
 * such line repeating the command word, or "error <text>". It keeps the identity, the XML documents
 * of status, settings, factory, PID factory and user responses (write replaces, reset restores),
 * five logs made by a seeded generator (oldest first, times relative to the start), a changing
 * measured signal, a small screen that the keys change, trace lines, and files in memory.
 * Start it as a program with the port on the command line: PpidSimulator.exe 5123
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace PpidSimulator
{
	public class Simulator : IDisposable
	{
		public const string Ident = "PPID";
		public const string Name = "Portable PID";
		public const string Software = "2.01.030";
		public const string Hardware = "1.02";
		public string Serial = "PP-120345";

		static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;
		readonly object _Lock = new object();
		readonly DateTime _Start = DateTime.Now;
		readonly Dictionary<string, string> _Defaults = new Dictionary<string, string>();
		readonly Dictionary<string, string> _Documents = new Dictionary<string, string>();
		readonly Dictionary<string, Log> _Logs = new Dictionary<string, Log>();
		readonly Dictionary<string, string> _Files = new Dictionary<string, string>();
		readonly Dictionary<string, string> _FileDefaults = new Dictionary<string, string>();
		readonly List<Socket> _Clients = new List<Socket>();
		TcpListener _Listener;
		DateTime _RebootUntil;
		string _OpenFile;
		int _ReadPosition;
		int _Traced, _Page, _Cursor, _Level = 16;
		bool _Inverted;

		class Log
		{
			public string Names, Units, Types;
			public List<string> Records = new List<string>();
		}

		public Simulator()
		{
			string today = _Start.ToString("yyyy-MM-dd", Invariant);
			Func<int, string> day = d => _Start.AddDays(d).ToString("yyyy-MM-dd", Invariant);
			_Defaults["status"] = "<root><accu><percent>78</percent><warning>false</warning></accu></root>";
			_Defaults["settings"] = "<root><module.pid><calib><standard><last>" + day(-165) + "</last><next>" + day(200) + "</next></standard>"
				+ "<user><last>" + day(-385) + "</last><next>" + day(-20) + "</next></user></calib>"
				+ "<alarm><lo><level>50</level></lo><hi><level>100</level></hi><latching>false</latching></alarm>"
				+ "<response><ident>CAS 115-11-7</ident><display>ISOBUTENE</display><common>2-Methylpropene</common><factor>1.00</factor></response>"
				+ "</module.pid></root>";
			_Defaults["factory"] = "<root><module><serial>M-4711</serial><hardware>1.1</hardware></module><device><serial>" + Serial + "</serial><hardware>" + Hardware + "</hardware></device></root>";
			_Defaults["pidfactory"] = "<root><module><serial>PID-3301</serial><hardware>2.0</hardware></module><lamp><serial>L-0815</serial></lamp></root>";
			string[][] responses = {
				new[] { "Acetone", "ACETONE", "1.10" }, new[] { "Benzene", "BENZENE", "0.53" }, new[] { "Toluene", "TOLUENE", "0.50" },
				new[] { "Ethanol", "ETHANOL", "8.70" }, new[] { "Ammonia", "AMMONIA", "9.40" } };
			_Defaults["responses"] = "<root>" + string.Concat(responses.Select((r, i) => string.Format(Invariant,
				"<item><ident>User {0:D2}</ident><common>{1}</common><display>{2}</display><factor>{3}</factor></item>", i + 1, r[0], r[1], r[2]))) + "</root>";
			foreach (var pair in _Defaults) _Documents[pair.Key] = pair.Value;

			Random random = new Random(4711);
			const string data = "index;time;gps.latitude;gps.longitude;pid.result;comment", datatypes = "int;time;float;float;float;string", dataunits = ";;;;ppm;";
			_AddLog("log.data", data, dataunits, datatypes, 300, 15, 0, i => string.Format(Invariant, "{0:F6};{1:F6};{2:F2};{3}",
				i % 7 == 3 ? 0 : 59.91 + random.NextDouble() / 100, i % 7 == 3 ? 0 : 10.75 + random.NextDouble() / 100, random.NextDouble() * 20, i % 10 == 0 ? "Point " + i : ""));
			_AddLog("log.manual", data, dataunits, datatypes, 40, 180, 0, i => string.Format(Invariant, "{0:F6};{1:F6};{2:F2};{3}",
				i % 5 == 1 ? 0 : 59.92 + random.NextDouble() / 100, i % 5 == 1 ? 0 : 10.74 + random.NextDouble() / 100, random.NextDouble() * 50, "Sample " + i));
			_AddLog("log.alarm", "index;time;alarm;pid.result", ";;;ppm", "int;time;string;float", 30, 420, 0, i => string.Format(Invariant,
				"{0};{1:F2}", i % 3 == 0 ? "hi" : "lo", 50 + random.NextDouble() * 80));
			_AddLog("log.event", "index;time;event;info", ";;;", "int;time;string;string", 50, 300, 0, i => (i % 2 == 0 ? "power on;" : "power off;") + "battery " + (90 - i) + " %");
			_AddLog("log.error", "index;time;error;info", ";;;", "int;time;int;string", 10, 2880, 2880, i => (100 + i % 4) + ";lamp check failed");

			_Files["settings.txt"] = _FileDefaults["settings.txt"] = "language=english\r\ncontrast=5\r\n";
			_Files["config.xml"] = _FileDefaults["config.xml"] = "<root><display><contrast>5</contrast></display></root>";
			_Files["system.txt"] = _FileDefaults["system.txt"] = "PPID system file\r\n";
		}

		// A log of count records, oldest first, one every interval minutes, the newest offset minutes old.
		void _AddLog(string command, string names, string units, string types, int count, int interval, int offset, Func<int, string> values)
		{
			Log log = new Log { Names = names, Units = units, Types = types };
			DateTime newest = new DateTime(_Start.Year, _Start.Month, _Start.Day, _Start.Hour, _Start.Minute, 0).AddMinutes(-offset);
			for (int i = 0; i < count; i++)
				log.Records.Add(i + ";" + newest.AddMinutes((i - count + 1) * interval).ToString("yyyy-MM-dd HH:mm:ss", Invariant) + ";" + values(i));
			_Logs[command] = log;
		}

		public int Start(int port)
		{
			_Listener = new TcpListener(IPAddress.Loopback, port);
			_Listener.Start();
			new Thread(_Accept) { IsBackground = true }.Start();
			return ((IPEndPoint) _Listener.LocalEndpoint).Port;
		}

		public void Dispose()
		{
			_Listener.Stop();
			lock (_Lock) foreach (Socket client in _Clients) client.Close();
		}

		void _Accept()
		{
			try {
				while (true) {
					Socket client = _Listener.AcceptSocket();
					lock (_Lock) _Clients.Add(client);
					new Thread(() => _Serve(client)) { IsBackground = true }.Start();
				}
			} catch (Exception) {}
		}

		void _Serve(Socket client)
		{
			try {
				using (NetworkStream stream = new NetworkStream(client, true))
				using (StreamReader reader = new StreamReader(stream, Encoding.UTF8)) {
					string line;
					while ((line = reader.ReadLine()) != null) {
						string command = line, parameter = "";
						int space = line.IndexOf(' ');
						if (space >= 0) { command = line.Substring(0, space); parameter = Unescape(line.Substring(space + 1)); }
						string answer;
						bool reboot = false;
						lock (_Lock) {
							if (DateTime.Now < _RebootUntil) continue;
							try {
								answer = command + _Prefix(Answer(command, parameter, out reboot));
							} catch (Exception ex) {
								answer = "error " + ex.Message;
							}
							if (reboot) {
								_RebootUntil = DateTime.Now.AddSeconds(2);
								_Page = _Cursor = 0;
							}
						}
						byte[] bytes = Encoding.UTF8.GetBytes(answer.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n") + "\r\n");
						stream.Write(bytes, 0, bytes.Length);
					}
				}
			} catch (Exception) {
			} finally {
				lock (_Lock) _Clients.Remove(client);
			}
		}

		static string _Prefix(string parameter)
		{
			return parameter.Length == 0 ? "" : " " + parameter;
		}

		static string Unescape(string text)
		{
			StringBuilder result = new StringBuilder();
			for (int i = 0; i < text.Length; i++) {
				char c = text[i];
				if (c == '\\' && i + 1 < text.Length) { char n = text[++i]; c = n == 'r' ? '\r' : n == 'n' ? '\n' : n; }
				result.Append(c);
			}
			return result.ToString();
		}

		static readonly Dictionary<string, string> DocumentCommands = new Dictionary<string, string> {
			{ "status", "status" }, { "config.settings", "settings" }, { "config.factory", "factory" }, { "config", "settings" },
			{ "pid.config.factory", "pidfactory" }, { "pid.responses.user", "responses" } };

		public string Answer(string command, string parameter, out bool reboot)
		{
			reboot = false;
			int dot = command.LastIndexOf('.');
			string stem = dot < 0 ? command : command.Substring(0, dot), verb = dot < 0 ? "" : command.Substring(dot + 1);
			if (DocumentCommands.ContainsKey(stem) && (verb == "read" || verb == "write" || verb == "reset"))
				return _Document(DocumentCommands[stem], verb, parameter);
			if (_Logs.ContainsKey(stem))
				return _LogAnswer(_Logs[stem], verb, parameter);
			switch (command) {
				case "norletec.device.info": return string.Join(";", Ident, Name, Serial, Software, Hardware);
				case "config.names": return string.Join(";", DocumentCommands.Keys.Where(k => k.StartsWith("config.")).Select(k => k.Substring(7)));
				case "system.reboot": reboot = true; return "ok";
				case "meas.values":
					double seconds = (DateTime.Now - _Start).TotalSeconds;
					return string.Format(Invariant, "{0:F2}", 5 + 3 * Math.Sin(seconds / 10));
				case "norletec.recordstorage.filename":
					string[] parts = parameter.Split(';');
					string log = _Logs.Keys.FirstOrDefault(k => _FolderOf(k) == parts[0]);
					int index = int.Parse(parts[1], Invariant);
					if (log == null || index >= (_Logs[log].Records.Count + 511) / 512) return "none";
					return parts[0] + "\\" + index;
				case "diag.trace":
					if (_Traced >= (int) (DateTime.Now - _Start).TotalSeconds) return "none";
					_Traced++;
					return _Traced % 5 == 0 ? "error " + _Traced + " sensor timeout" : "trace " + _Traced + " lamp on, signal ok";
				case "norletec.screen.info": return "128;64";
				case "norletec.screen.line": return _ScreenLine(int.Parse(parameter, Invariant));
				case "norletec.display.key": return _Key(parameter);
			}
			if (command.StartsWith("file.")) return _File(command.Substring(5), parameter);
			throw new InvalidOperationException("unknown command " + command);
		}

		static string _FolderOf(string log)
		{
			switch (log) {
				case "log.data": return "\\root\\logdat";
				case "log.manual": return "\\root\\logman";
				case "log.alarm": return "\\root\\logalm";
				case "log.event": return "\\root\\logevt";
				default: return "\\root\\logerr";
			}
		}

		string _Document(string name, string verb, string parameter)
		{
			if (verb == "read") return _Documents[name];
			if (name == "status") throw new InvalidOperationException("status is read only");
			if (verb == "reset") { _Documents[name] = _Defaults[name]; return "ok"; }
			XmlDocument document = new XmlDocument { XmlResolver = null };
			document.LoadXml(parameter);
			if (document.DocumentElement.Name != "root") throw new InvalidOperationException("no root");
			_Documents[name] = document.OuterXml;
			return "ok";
		}

		string _LogAnswer(Log log, string verb, string parameter)
		{
			switch (verb) {
				case "names": return log.Names;
				case "units": return log.Units;
				case "types": return log.Types;
				case "begin":
					DateTime begin = DateTime.ParseExact(parameter, "yyyy-MM-dd HH:mm:ss", Invariant);
					return log.Records.FindIndex(r => _TimeOf(r) >= begin).ToString(Invariant);
				case "values":
					int[] range = parameter.Split(';').Select(s => int.Parse(s, Invariant)).ToArray();
					return string.Join("\n", log.Records.Skip(range[0]).Take(range[1]));
			}
			throw new InvalidOperationException("unknown log command " + verb);
		}

		static DateTime _TimeOf(string record)
		{
			return DateTime.ParseExact(record.Split(';')[1], "yyyy-MM-dd HH:mm:ss", Invariant);
		}

		bool _Pixel(int x, int y)
		{
			bool on = y >= 64 - _Level || (y < 8 && x >= _Cursor && x < _Cursor + 16) || (y >= 16 && y < 24 && (x / 8) % (_Page + 2) == 0);
			return on != _Inverted;
		}

		string _ScreenLine(int y)
		{
			StringBuilder line = new StringBuilder();
			for (int x = 0; x < 128; x++)
				line.Append(_Pixel(x, y) ? "000000" : "C8E6C8").Append("00");
			return line.ToString();
		}

		string _Key(string key)
		{
			switch (key) {
				case "left": _Cursor = Math.Max(0, _Cursor - 16); break;
				case "right": _Cursor = Math.Min(112, _Cursor + 16); break;
				case "more": _Level = Math.Min(48, _Level + 8); break;
				case "less": _Level = Math.Max(0, _Level - 8); break;
				case "next": _Page = (_Page + 1) % 6; break;
				case "prev": _Page = (_Page + 5) % 6; break;
				case "main": case "back": _Page = 0; _Cursor = 0; break;
				case "middle": case "moreless": case "prevnext": _Inverted = !_Inverted; break;
				default: throw new InvalidOperationException("unknown key " + key);
			}
			return "ok";
		}

		string _File(string verb, string parameter)
		{
			string name = parameter.Split(';')[0];
			switch (verb) {
				case "sysinfo": return "1.00;" + 64.ToString("X");
				case "list":
					int index = int.Parse(parameter, Invariant);
					return index < _Files.Count ? _Files.Keys.OrderBy(k => k).ElementAt(index) : "none";
				case "info":
					_Need(name);
					return name + ";" + 4096.ToString("X") + ";" + _Files[name].Length.ToString("X") + ";" + (name == "system.txt" ? "readonly" : "readwrite");
				case "open": _Need(name); _OpenFile = name; _ReadPosition = 0; return "ok";
				case "openread": _Need(name); _OpenFile = name; _ReadPosition = 0; return _File("read", "?");
				case "read":
					if (_OpenFile == null) throw new InvalidOperationException("no file open");
					string chunk = new string(_Files[_OpenFile].Skip(_ReadPosition).Take(64).ToArray());
					_ReadPosition += chunk.Length;
					return chunk;
				case "write":
					if (_OpenFile == null) throw new InvalidOperationException("no file open");
					_Files[_OpenFile] += parameter;
					return "ok";
				case "close": _OpenFile = null; return "ok";
				case "erase": _Writable(name); _Files[name] = ""; return "ok";
				case "default": _Writable(name); _Files[name] = _FileDefaults[name]; return "ok";
			}
			throw new InvalidOperationException("unknown file command " + verb);
		}

		void _Need(string name)
		{
			if (!_Files.ContainsKey(name)) throw new FileNotFoundException("no file " + name);
		}

		void _Writable(string name)
		{
			_Need(name);
			if (name == "system.txt") throw new InvalidOperationException(name + " is read only");
		}

		public static void Main(string[] args)
		{
			using (Simulator simulator = new Simulator()) {
				int port = simulator.Start(args.Length > 0 ? int.Parse(args[0]) : 0);
				Console.WriteLine("PPID simulator listening on 127.0.0.1:" + port);
				Thread.Sleep(Timeout.Infinite);
			}
		}
	}
}
