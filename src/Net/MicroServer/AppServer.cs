/*
 * Start chooses the ports and opens one listener per port, each with a background accept thread.
 * Each accepted client is served on the thread pool, which reads request lines until the client
 * closes or the server stops. Answer dispatches each line to the application, or to its
 * IMioAppDatabase side, and serialises the result. Any failure is logged and answered as JSON
 * null, so clients get null instead of a dropped connection. Stop clears _running and stops the
 * listeners, which ends the accept loops.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QuabeLor.Applications;

namespace QuabeLor.Net.MicroServer
{
    /// <summary>
    /// TCP server of an application: each request is one line {"Cmd":…,"Args":[…]} and each answer
    /// one line, the JSON of what the application returns (null when the request fails). Ports
    /// given as 0 come from the setting SIGEServerPort, 1501 when it is not set.
    /// </summary>
    public class AppServer
    {
        public const int DefaultPort = 1501;

        private readonly MioApplicationBase _app;
        /// <summary>
        /// Up to two ports; values that are not positive mean "use the setting".
        /// </summary>
        private readonly int[] _ports;
        private readonly List<TcpListener> _listeners = new List<TcpListener>();
        /// <summary>
        /// Volatile so the accept and serve threads see Stop without locking.
        /// </summary>
        private volatile bool _running;

        public AppServer(MioApplicationBase app)
            : this(app, 0, 0)
        {
        }

        public AppServer(MioApplicationBase app, int port1, int port2)
        {
            _app = app;
            _ports = new[] { port1, port2 };
        }

        public void Start()
        {
            var ports = new List<int>();
            // Drops non-positive ports and duplicates: (1501, 1501) opens one listener.
            foreach (int p in _ports)
                if (p > 0 && !ports.Contains(p))
                    ports.Add(p);
            if (ports.Count == 0)
            {
                // With no Config or no positive setting the server falls back to 1501.
                int p = MioApplicationBase.Config == null ? 0 : MioApplicationBase.Config.GetValueFromAppConfig<int>("SIGEServerPort");
                ports.Add(p > 0 ? p : DefaultPort);
            }
            _running = true;
            foreach (int port in ports)
            {
                var listener = new TcpListener(IPAddress.Any, port);
                // Throws SocketException when the port is in use, leaving ports started earlier
                // listening.
                listener.Start();
                _listeners.Add(listener);
                new Thread(() => Accept(listener)) { IsBackground = true, Name = "AppServer" + port }.Start();
                MioApplicationBase.Log("AppServer: à escuta na porta " + port);
            }
        }

        public void Stop()
        {
            _running = false;
            // Stopping a listener makes its blocked AcceptTcpClient throw, which ends that accept
            // loop.
            foreach (var listener in _listeners)
                listener.Stop();
            // Emptied so a later Start begins with a fresh list.
            _listeners.Clear();
        }

        private void Accept(TcpListener listener)
        {
            while (_running)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    // Returns to the loop test, which ends the thread when the exception came from
                    // Stop.
                    continue;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                // Pooled serving keeps one slow client from blocking further accepts.
                ThreadPool.QueueUserWorkItem(_ => Serve(client));
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                using (client)
                using (var stream = client.GetStream())
                using (var reader = new StreamReader(stream, Encoding.UTF8))
                using (var writer = new StreamWriter(stream, new UTF8Encoding(false)))
                {
                    string line;
                    // _running is checked only between requests, so Stop does not end a connection
                    // waiting in ReadLine.
                    while (_running && (line = reader.ReadLine()) != null)
                    {
                        // One answer line per request, in the order the requests arrived.
                        writer.WriteLine(Answer(line));
                        writer.Flush();
                    }
                }
            }
            catch (IOException)
            {
            }
        }

        private string Answer(string line)
        {
            object r = null;
            try
            {
                var request = JObject.Parse(line);
                // Missing Args becomes an empty array; indexing it then throws, is caught, and the
                // answer is null.
                var args = (JArray)request["Args"] ?? new JArray();
                // Null when the application does not implement IMioAppDatabase, so the database
                // commands then throw and are answered null.
                var db = _app as IMioAppDatabase;
                switch ((string)request["Cmd"])
                {
                    case "GetDBConnectionString":
                        r = db.GetDBConnectionString((string)args[0], true);
                        break;
                    case "GetConnectPermission":
                        // Casts fail unless the client sends name, application type, operator and
                        // entity in this order.
                        r = _app.GetConnectPermission((string)args[0], (int)args[1], (long)args[2], (long)args[3]);
                        break;
                    case "GetCloseConnection":
                        _app.GetCloseConnection((string)args[0]);
                        // No result to return, so true tells the client the call went through.
                        r = true;
                        break;
                    case "GetUpdateConnection":
                        r = db.GetUpdateConnectionString();
                        break;
                    case "GetUpdateConnection2":
                        r = db.GetUpdateConnectionString2();
                        break;
                    default:
                        // Unknown commands are logged and answered null.
                        MioApplicationBase.Log("AppServer: pedido desconhecido: " + line, EventLogEntryType.Warning);
                        break;
                }
            }
            catch (Exception ex)
            {
                MioApplicationBase.Log("AppServer: " + ex, EventLogEntryType.Error);
            }
            // A null result serialises to "null", which AppClient1501 reads back as null.
            return JsonConvert.SerializeObject(r);
        }
    }
}
