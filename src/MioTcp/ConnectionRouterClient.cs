/*
 * Keeps a single TCP connection to the router. Connect, Send and Disconnect share _lock, so lines
 * from different threads never interleave and the writer is never swapped mid-write. Each
 * successful Connect starts its own background reader thread. That thread turns lines into frames
 * and calls OnFrameRecived on the reader thread, not the caller's. Disconnect closes the socket,
 * which ends the old reader. Nothing here reconnects after a loss, so Connect must be called
 * again.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace MioTcp
{
    /// <summary>
    /// Connection of a workstation (localIp) to the SIGE server's router (server:port), which
    /// passes frames between workstations. On connecting it sends its address as the first line;
    /// each frame is then one line (see ConnectionFrame), read on a background thread.
    /// </summary>
    public class ConnectionRouterClient
    {
        private readonly string _localIp;
        private readonly string _server;
        private readonly int _port;
        /// <summary>
        /// Guards _client and _writer; Read does not take it.
        /// </summary>
        private readonly object _lock = new object();
        private TcpClient _client;
        private StreamWriter _writer;

        public FrameRecived OnFrameRecived;
        public event QuabeLor.Sub<string> OnLog;

        public ConnectionRouterClient(string localIp, string server, int port)
        {
            _localIp = localIp;
            _server = server;
            _port = port;
        }

        /// <summary>
        /// The router's address (server:port).
        /// </summary>
        public string Address
        {
            get { return _server + ":" + _port; }
        }

        /// <summary>
        /// True when connected (or already connected); a failure is logged.
        /// </summary>
        public bool Connect()
        {
            lock (_lock)
            {
                // TcpClient.Connected reflects the last I/O, so a silently dropped link can still
                // pass this check until a write fails.
                if (_client != null && _client.Connected)
                    return true;
                try
                {
                    var client = new TcpClient();
                    client.Connect(_server, _port);
                    var stream = client.GetStream();
                    // A BOM-less encoding keeps stray bytes out of the address line, and AutoFlush
                    // sends each line at once.
                    _writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true };
                    // The router expects the workstation address before any frame.
                    _writer.WriteLine(_localIp);
                    // Set only after the address line is written, so a failed Connect never leaves
                    // Send a new connected client.
                    _client = client;
                    var reader = new StreamReader(stream, Encoding.UTF8);
                    // The thread captures this client so Read can later tell whether its
                    // connection is still the current one.
                    new Thread(() => Read(client, reader)) { IsBackground = true, Name = "Router" }.Start();
                    Log("ligado a " + Address);
                    return true;
                }
                catch (Exception ex)
                {
                    Log("falha ao ligar a " + Address + ": " + ex.Message);
                    return false;
                }
            }
        }

        public bool Send(ConnectionFrame frame)
        {
            lock (_lock)
            {
                if (_client == null || !_client.Connected)
                    return false;
                try
                {
                    // ToLine writes one line per frame; the lock keeps concurrent senders from
                    // mixing lines.
                    _writer.WriteLine(frame.ToLine());
                    return true;
                }
                catch (IOException ex)
                {
                    Log("falha ao enviar: " + ex.Message);
                    return false;
                }
            }
        }

        public void Disconnect()
        {
            lock (_lock)
            {
                if (_client != null)
                    _client.Close();
                _client = null;
                // Clearing both makes Send refuse until the next Connect; the old reader thread
                // ends once its socket closes.
                _writer = null;
            }
        }

        public void Stop()
        {
            Disconnect();
            Log("parado");
        }

        private void Read(TcpClient client, StreamReader reader)
        {
            try
            {
                string line;
                // Null means the router closed the stream, which ends the thread quietly.
                while ((line = reader.ReadLine()) != null)
                {
                    // Lines that are not frames are dropped.
                    var frame = ConnectionFrame.FromLine(line);
                    if (frame != null && OnFrameRecived != null)
                        OnFrameRecived(frame);
                }
            }
            catch (Exception ex)
            {
                // Logs only for the current connection, so a Disconnect (which nulls _client) or a
                // newer Connect does not report a loss.
                if (client == _client)
                    Log("ligação perdida: " + ex.Message);
            }
        }

        private void Log(string msg)
        {
            OnLog?.Invoke(msg);
        }
    }
}
