// Stand-in for the establishment's connection router, which passes messages between workstations.
// Own code, written from its callers (MioTcp.ConnectionRouterClient: the web service's remote door
// opening, WSAcessoPonto.OpenDoor, and the workstations' RouterClient): a TCP server on 127.0.0.1
// (the callers reach it at the establishment's ServerName and the setting PortoClientes). A
// workstation connects and sends its address as its first line; each line after that is a frame
// "address|M|message" for the workstation at that address, which gets it as "sender|M|message"
// once it is connected (frames for a workstation not connected wait for it). Every frame is kept.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Stubs.Router
{
    [StandIn("router")]
    public sealed class RouterStandIn : IStandIn
    {
        private readonly TcpListener _listener;
        private readonly TextWriter _log = TextWriter.Null;
        private readonly object _lock = new object();
        private readonly Dictionary<string, StreamWriter> _postos = new Dictionary<string, StreamWriter>();
        private readonly List<string> _pendentes = new List<string>();

        /// <summary>Every frame received, as "sender>address: message".</summary>
        public readonly List<string> Tramas = new List<string>();

        /// <summary>Listens on 127.0.0.1 at a free port (Port).</summary>
        public RouterStandIn()
            : this(0)
        {
        }

        /// <summary>The stand-in start's: listens on 127.0.0.1 at the port of the setting PortoClientes.</summary>
        public RouterStandIn(NameValueCollection settings, TextWriter log)
            : this(int.Parse(StandInSettings.Get(settings, "PortoClientes"), CultureInfo.InvariantCulture))
        {
            _log = log;
        }

        private RouterStandIn(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            new Thread(Aceitar) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        public string Url
        {
            get { return "127.0.0.1:" + Port; }
        }

        /// <summary>"tramas": the frames received; "postos": the workstations connected.</summary>
        public string Comando(string linha)
        {
            lock (_lock)
            {
                if (linha == "tramas") return Tramas.Count + " frame(s)" + string.Concat(Tramas.Select(t => "\n" + t));
                if (linha == "postos") return string.Join(", ", _postos.Keys);
            }
            return "tramas | postos";
        }

        private void Aceitar()
        {
            try
            {
                while (true)
                {
                    TcpClient c = _listener.AcceptTcpClient();
                    new Thread(() => Servir(c)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void Servir(TcpClient cliente)
        {
            string posto = null;
            StreamWriter w = null;
            try
            {
                using (cliente)
                using (var stream = cliente.GetStream())
                using (var r = new StreamReader(stream, Encoding.UTF8))
                {
                    w = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true };
                    posto = r.ReadLine();
                    if (posto == null) return;
                    lock (_lock)
                    {
                        _postos[posto] = w;
                        foreach (string p in _pendentes.Where(p => p.StartsWith(posto + "|", StringComparison.Ordinal)).ToList())
                        {
                            w.WriteLine(p.Substring(posto.Length + 1));
                            _pendentes.Remove(p);
                        }
                    }
                    _log.WriteLine("workstation " + posto + " connected");
                    string linha;
                    while ((linha = r.ReadLine()) != null)
                    {
                        string[] f = linha.Split(new[] { '|' }, 3);
                        if (f.Length < 3) continue;
                        lock (_lock)
                        {
                            Tramas.Add(posto + ">" + f[0] + ": " + f[2]);
                            string saida = posto + "|" + f[1] + "|" + f[2];
                            StreamWriter destino;
                            if (_postos.TryGetValue(f[0], out destino))
                                destino.WriteLine(saida);
                            else
                                _pendentes.Add(f[0] + "|" + saida);
                        }
                        _log.WriteLine(posto + " > " + f[0] + ": " + f[2]);
                    }
                }
            }
            catch (IOException) { }
            finally
            {
                StreamWriter actual;
                lock (_lock)
                    if (posto != null && _postos.TryGetValue(posto, out actual) && actual == w)
                        _postos.Remove(posto);
            }
        }

        public void Dispose()
        {
            _listener.Stop();
        }
    }
}
