/*
 * A link to an instrument. A request goes out as the line "command[ parameter]" ended by CR LF, in
 * which backslash, CR and LF of the parameter travel as \\, \r and \n; the instrument answers with
 * one such line that repeats the command word, or with "error <text>". Transmit sends and waits
 * ReadTimeout ms for the answer, which it writes into the message; TransmitSafe also drops stale
 * input first and throws when the instrument refused or answered another command. Create picks the
 * link for a connection: "host:port" is the network, anything else a serial port.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Norletec.Instruments
{
    public abstract class CommBase : IDisposable
    {
        private byte[] _Buffer = new byte[4096];
        private int _Count;

        protected CommBase(string connection)
        {
            Connection = connection ?? String.Empty;
            ReadTimeout = DefaultReadTimeout;
        }

        /// <summary>
        /// Every connection an instrument may be on: the serial ports and those listed in the
        /// environment variable NORLETEC_CONNECTIONS (separated by ';').
        /// </summary>
        public static List<string> Connections
        {
            get { return CommSerial.PortNames().Concat(ListedConnections()).ToList(); }
        }

        protected static IEnumerable<string> ListedConnections()
        {
            string listed = Environment.GetEnvironmentVariable("NORLETEC_CONNECTIONS") ?? String.Empty;
            return listed.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim());
        }

        public static CommBase Create(string connection)
        {
            if (Regex.IsMatch(connection ?? String.Empty, @"^[^:\\/]+:\d+$"))
                return new CommTcp(connection);
            return new CommSerial(connection);
        }

        public string Connection { get; private set; }

        public int DefaultReadTimeout
        {
            get { return 1000; }
        }

        public int ReadTimeout { get; set; }

        public abstract bool IsOpen { get; }

        public abstract void Open();

        public abstract void Close();

        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// Reads what has arrived, waiting at most timeout ms; throws TimeoutException when nothing
        /// came and IOException when the link is gone.
        /// </summary>
        protected abstract int Read(byte[] buffer, int offset, int count, int timeout);

        protected abstract void Write(byte[] data);

        protected virtual void DiscardInput()
        {
            _Count = 0;
        }

        public CommMessage Transmit(CommMessage msg)
        {
            lock (this)
            {
                if (!IsOpen) throw new IOException("Connection " + Connection + " is not open");
                Write(Encoding.UTF8.GetBytes(Escape(msg.Command, msg.Parameter) + "\r\n"));
                msg.Complete = Unescape(ReadLine());
                return msg;
            }
        }

        public CommMessage TransmitSafe(CommMessage msg)
        {
            lock (this)
            {
                string command = msg.Command;
                string parameter = msg.Parameter;
                if (IsOpen) DiscardInput();
                Transmit(msg);
                if ("error" == msg.Command || command != msg.Command)
                {
                    string text = "Instrument refused '" + command + "': " + msg.Complete;
                    string info = "Command : " + command + "\r\nParameter : " + parameter + "\r\nConnection : " + Connection;
                    throw new NorletecException(text, info);
                }
                return msg;
            }
        }

        private string ReadLine()
        {
            DateTime deadline = DateTime.Now.AddMilliseconds(ReadTimeout);
            while (true)
            {
                int end = Array.IndexOf(_Buffer, (byte)'\n', 0, _Count);
                if (end >= 0)
                {
                    string line = Encoding.UTF8.GetString(_Buffer, 0, end).TrimEnd('\r');
                    _Count -= end + 1;
                    Array.Copy(_Buffer, end + 1, _Buffer, 0, _Count);
                    return line;
                }
                int remaining = (int)(deadline - DateTime.Now).TotalMilliseconds;
                if (remaining <= 0) throw new TimeoutException("No answer from " + Connection + " within " + ReadTimeout + " ms");
                if (_Count == _Buffer.Length) Array.Resize(ref _Buffer, 2 * _Buffer.Length);
                _Count += Read(_Buffer, _Count, _Buffer.Length - _Count, remaining);
            }
        }

        public static string Escape(string command, string parameter)
        {
            if (String.IsNullOrEmpty(parameter)) return command;
            return command + " " + parameter.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        public static string Unescape(string line)
        {
            StringBuilder text = new StringBuilder(line.Length);
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (c == '\\' && i + 1 < line.Length)
                {
                    char next = line[++i];
                    c = next == 'r' ? '\r' : next == 'n' ? '\n' : next;
                }
                text.Append(c);
            }
            return text.ToString();
        }
    }
}
