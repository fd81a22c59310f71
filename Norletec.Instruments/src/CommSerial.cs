/*
 * A link to an instrument on a serial port (115200 baud, 8 data bits, no parity, one stop bit).
 */
using System.Collections.Generic;
using System.IO.Ports;

namespace Norletec.Instruments
{
    public class CommSerial : CommBase
    {
        private SerialPort _Port;

        public CommSerial(string portname)
            : base(portname)
        {
        }

        internal static IEnumerable<string> PortNames()
        {
            return SerialPort.GetPortNames();
        }

        public override bool IsOpen
        {
            get { return _Port != null && _Port.IsOpen; }
        }

        public override void Open()
        {
            Close();
            SerialPort port = new SerialPort(Connection, 115200, Parity.None, 8, StopBits.One);
            port.Open();
            _Port = port;
        }

        public override void Close()
        {
            if (_Port != null) _Port.Close();
            _Port = null;
        }

        protected override int Read(byte[] buffer, int offset, int count, int timeout)
        {
            // "The timeout is what remains of ReadLine's deadline; SerialPort.Read throws
            // TimeoutException when nothing arrives in it, as CommBase.Read requires."
            _Port.ReadTimeout = timeout;
            return _Port.Read(buffer, offset, count);
        }

        protected override void Write(byte[] data)
        {
            _Port.Write(data, 0, data.Length);
        }

        protected override void DiscardInput()
        {
            // "Drops both the bytes gathered in the base buffer and those still in the driver, so
            // the next ReadLine sees only the answer to the new request."
            base.DiscardInput();
            _Port.DiscardInBuffer();
        }
    }
}
