/*
 * Opens a TCP connection to the stored host and port and starts a background thread that reads up
 * to 4096 bytes at a time, decodes each chunk as UTF-8 and raises OnBufferReceived with it. Write
 * and Disconnect copy _client into a local first, so a Disconnect on another thread cannot clear
 * the field between the null check and its use. Open must succeed before Write does anything.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace QuabeLor.Net
{
    /// <summary>
    /// A TCP connection to ip:port that passes on whatever text arrives (OnBufferReceived, from a
    /// background thread) and writes text as it is given.
    /// </summary>
    public class TCPClient2
    {
        public delegate void EventBufferReaded(TCPClient2 sender, string s);
        public event EventBufferReaded OnBufferReceived;

        private readonly string _ip;
        private readonly int _port;
        private TcpClient _client;

        public TCPClient2(string ip, int port)
        {
            _ip = ip;
            _port = port;
        }

        /// <summary>
        /// False when the connection can't be made.
        /// </summary>
        public bool Open()
        {
            try
            {
                var client = new TcpClient();
                client.Connect(_ip, _port);
                _client = client;
                // The thread is handed the local client, not the field, so a later Disconnect or
                // Open does not switch the stream it reads.
                new Thread(() => Read(client)) { IsBackground = true, Name = "TCPClient2" }.Start();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        public void Write(string s)
        {
            var client = _client;
            if (client == null)
                return;
            byte[] data = Encoding.UTF8.GetBytes(s);
            client.GetStream().Write(data, 0, data.Length);
        }

        public void Disconnect()
        {
            var client = _client;
            // The field is cleared before closing, so a Write that runs afterwards sees null and
            // returns.
            _client = null;
            if (client != null)
                client.Close();
        }

        private void Read(TcpClient client)
        {
            var buffer = new byte[4096];
            // When Disconnect closes the client, the pending Read ends with an exception, and the
            // empty catch lets the thread finish quietly.
            try
            {
                var stream = client.GetStream();
                int n;
                // The loop ends when Read returns 0, which means the remote side closed the
                // connection.
                while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                    OnBufferReceived?.Invoke(this, Encoding.UTF8.GetString(buffer, 0, n));
            }
            catch (Exception)
            {
            }
        }
    }
}
