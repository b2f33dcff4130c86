/*
 * Each public call opens a fresh TCP connection, sends one JSON line {"Cmd":…,"Args":[…]} and
 * reads one answer line. It deserialises that line into the requested type, then closes
 * everything. The command names and argument order must match AppServer.Answer, which reads
 * arguments by index. A "null" answer, which the server sends when a request fails, comes back as
 * null.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QuabeLor.Net.Frames;

namespace QuabeLor.Net.MicroServer
{
    /// <summary>
    /// Client of one AppServer (host and port): each call sends one request line and reads the
    /// answer line. A server that can't be reached throws.
    /// </summary>
    public class AppClient1501
    {
        /// <summary>
        /// Milliseconds, applied to each socket read and each write.
        /// </summary>
        private const int Timeout = 15000;
        private readonly string _host;
        private readonly int _port;

        public AppClient1501(string host, int port)
        {
            _host = host;
            _port = port;
        }

        public DBConnectionStringResponse GetDBConnectionString(string name)
        {
            return Ask<DBConnectionStringResponse>("GetDBConnectionString", name);
        }

        public ConnectConnectionResponse GetConnectPermission(string MaquinaNome, int aplicacaotipo, long operador, long EntidadeID)
        {
            // Order matters: the server casts args[0] to string, args[1] to int and args[2],
            // args[3] to long.
            return Ask<ConnectConnectionResponse>("GetConnectPermission", MaquinaNome, aplicacaotipo, operador, EntidadeID);
        }

        public void GetCloseConnection(string MaquinaNome)
        {
            // The answer, true on success, is read but ignored.
            Ask<object>("GetCloseConnection", MaquinaNome);
        }

        public FrameUpdateServerConnection GetUpdateConnection()
        {
            return Ask<FrameUpdateServerConnection>("GetUpdateConnection");
        }

        public FrameUpdateServerConnection2 GetUpdateConnection2()
        {
            return Ask<FrameUpdateServerConnection2>("GetUpdateConnection2");
        }

        private TcpClient Connect()
        {
            // IPv4 addresses first: the server listens on IPv4.
            var addresses = Dns.GetHostAddresses(_host).OrderBy(a => a.AddressFamily == AddressFamily.InterNetwork ? 0 : 1).ToArray();
            // Creating the client for the chosen family avoids a dual-mode socket.
            var client = new TcpClient(addresses[0].AddressFamily) { ReceiveTimeout = Timeout, SendTimeout = Timeout };
            client.Connect(addresses[0], _port);
            return client;
        }

        private T Ask<T>(string cmd, params object[] args)
        {
            // Args is always an array, empty when there are no arguments.
            var request = new JObject { ["Cmd"] = cmd, ["Args"] = JArray.FromObject(args) };
            using (var client = Connect())
            using (var stream = client.GetStream())
            using (var writer = new StreamWriter(stream, new UTF8Encoding(false)))
            using (var reader = new StreamReader(stream, Encoding.UTF8))
            {
                // Formatting.None keeps the JSON on one line, since the server reads requests line
                // by line.
                writer.WriteLine(request.ToString(Formatting.None));
                writer.Flush();
                // Blocks for at most Timeout; an expired read throws IOException.
                string answer = reader.ReadLine();
                if (answer == null)
                    throw new IOException("AppClient1501: sem resposta de " + _host + ":" + _port);
                // "null" deserialises to null (or to default for value types).
                return JsonConvert.DeserializeObject<T>(answer);
            }
        }
    }
}
