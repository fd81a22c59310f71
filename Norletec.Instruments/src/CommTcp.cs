/*
 * A link to an instrument over the network, for connections of the form "host:port".
 */
using System;
using System.IO;
using System.Net.Sockets;

namespace Norletec.Instruments
{
    public class CommTcp : CommBase
    {
        private TcpClient _Client;

        public CommTcp(string connection)
            : base(connection)
        {
        }

        public override bool IsOpen
        {
            get { return _Client != null && _Client.Connected; }
        }

        public override void Open()
        {
            Close();
            // "Create makes a CommTcp only for \"host:digits\", so the last colon splits it:
            // \"box:4000\" gives host \"box\" and port 4000."
            int colon = Connection.LastIndexOf(':');
            TcpClient client = new TcpClient();
            IAsyncResult connecting = client.BeginConnect(Connection.Substring(0, colon), int.Parse(Connection.Substring(colon + 1)), null, null);
            // "The connect waits at most ReadTimeout ms; on timeout the client is closed before
            // throwing so no pending socket stays behind."
            if (!connecting.AsyncWaitHandle.WaitOne(ReadTimeout))
            {
                client.Close();
                throw new TimeoutException("No connection to " + Connection);
            }
            // "EndConnect rethrows a failed connect, such as a refused one; NoDelay sends each
            // short request line at once instead of holding it back to join later data."
            client.EndConnect(connecting);
            client.NoDelay = true;
            _Client = client;
            // "Clears anything the instrument sent on connecting, so it is not taken as the first
            // answer."
            DiscardInput();
        }

        public override void Close()
        {
            if (_Client != null) _Client.Close();
            _Client = null;
        }

        protected override int Read(byte[] buffer, int offset, int count, int timeout)
        {
            try
            {
                _Client.Client.ReceiveTimeout = timeout;
                int read = _Client.Client.Receive(buffer, offset, count, SocketFlags.None);
                // "Receive giving 0 means the peer closed; returning 0 would leave ReadLine
                // looping until its deadline, so it becomes the IOException CommBase.Read
                // promises."
                if (read == 0) throw new IOException("Connection " + Connection + " closed");
                return read;
            }
            catch (SocketException ex)
            {
                // "A socket timeout becomes TimeoutException and every other socket error
                // IOException, the two kinds ReadLine's callers expect."
                if (ex.SocketErrorCode == SocketError.TimedOut || ex.SocketErrorCode == SocketError.WouldBlock)
                    throw new TimeoutException("No answer from " + Connection);
                throw new IOException("Connection " + Connection + " failed", ex);
            }
        }

        protected override void Write(byte[] data)
        {
            try
            {
                _Client.Client.Send(data);
            }
            catch (SocketException ex)
            {
                throw new IOException("Connection " + Connection + " failed", ex);
            }
        }

        protected override void DiscardInput()
        {
            base.DiscardInput();
            byte[] scrap = new byte[4096];
            // "Only bytes already reported by Available are read and thrown away; it does not
            // wait, so data arriving later is kept."
            while (_Client != null && _Client.Available > 0)
                _Client.Client.Receive(scrap);
        }
    }
}
