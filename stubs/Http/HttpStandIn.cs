// What the HTTP stand-ins share (not a stand-in itself; own code): an HttpListener on 127.0.0.1 at
// the address a stand-in is given (or at a free port), whose requests are printed and answered one
// at a time by the stand-in under its lock; JSON read and written as XElement trees in
// JsonReaderWriterFactory's mapping ("root", "item", type="object|array|number|boolean"); the
// nine-digit Multibanco references the payment stand-ins make; and the typed line that pays one.
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace Stubs.Http
{
    public abstract class HttpStandIn : IStandIn
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _caminhoBase;
        // Each start numbers its references from a point of its own, so that two starts don't make
        // the same references.
        private long _seq = new Random().Next(0, 900000000);
        protected readonly object Lock = new object();
        protected readonly TextWriter Log;
        /// <summary>The key (password) that the callers must send, and the Multibanco entity of the references made.</summary>
        protected readonly string Chave, Entidade;

        /// <summary>
        /// Listens at url (http://127.0.0.1:port[/path]; null: a free port of 127.0.0.1); requests
        /// reach Responder with their path below url's path.
        /// </summary>
        protected HttpStandIn(string url, TextWriter log, string chave = null, string entidade = null)
        {
            Log = log ?? TextWriter.Null;
            Chave = chave;
            Entidade = entidade;
            if (url == null)
            {
                TcpListener t = new TcpListener(IPAddress.Loopback, 0);
                t.Start();
                url = "http://127.0.0.1:" + ((IPEndPoint)t.LocalEndpoint).Port;
                t.Stop();
            }
            Url = url.TrimEnd('/');
            Uri u = new Uri(Url);
            _caminhoBase = u.AbsolutePath.TrimEnd('/');
            _listener.Prefixes.Add(u.GetLeftPart(UriPartial.Authority) + "/");
            _listener.Start();
            new Thread(Ciclo) { IsBackground = true }.Start();
        }

        /// <summary>
        /// The stand-in start's, for a server that the code reaches at the database setting
        /// ServidorMB: listens there, accepts MBPassword and makes references of MBEntidade.
        /// </summary>
        protected HttpStandIn(TextWriter log, NameValueCollection servidorMB)
            : this(StandInSettings.Get(servidorMB, "ServidorMB"), log, StandInSettings.Get(servidorMB, "MBPassword"), StandInSettings.Get(servidorMB, "MBEntidade"))
        {
        }

        public string Url { get; private set; }

        public abstract string Comando(string linha);

        /// <summary>The Authorization header every request must carry (401 otherwise); null: none is checked.</summary>
        protected virtual string Autorizacao
        {
            get { return Chave; }
        }

        /// <summary>Answers one request (path below Url, body read as UTF-8); runs under Lock.</summary>
        protected abstract void Responder(HttpListenerContext c, string caminho, string corpo);

        private void Ciclo()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext c;
                try { c = _listener.GetContext(); }
                catch (Exception) { return; }
                try
                {
                    string corpo;
                    using (StreamReader r = new StreamReader(c.Request.InputStream, Encoding.UTF8))
                        corpo = r.ReadToEnd();
                    Log.WriteLine(c.Request.HttpMethod + " " + c.Request.Url.PathAndQuery + (corpo.Length > 0 ? " " + corpo : ""));
                    string caminho = c.Request.Url.AbsolutePath.TrimEnd('/');
                    caminho = caminho.StartsWith(_caminhoBase, StringComparison.OrdinalIgnoreCase) ? caminho.Substring(_caminhoBase.Length) : null;
                    lock (Lock)
                    {
                        if (Autorizacao != null && c.Request.Headers["Authorization"] != Autorizacao) c.Response.StatusCode = 401;
                        else if (caminho == null) c.Response.StatusCode = 404;
                        else Responder(c, caminho, corpo);
                    }
                }
                catch (Exception ex)
                {
                    Log.WriteLine("  refused: " + ex.Message);
                    c.Response.StatusCode = 400;
                }
                c.Response.Close();
            }
        }

        /// <summary>A new nine-digit reference, one of a sequence of this stand-in.</summary>
        protected string NovaReferencia()
        {
            long n = ++_seq;
            return (100000000 + n * 7919 % 900000000).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>The typed line "pagar &lt;reference&gt; &lt;amount&gt;": pagar pays, what to print back.</summary>
        protected static string ComandoPagar(string linha, Func<string, decimal, bool> pagar)
        {
            string r;
            decimal montante;
            if (!LinhaPagar(linha, "pagar", out r, out montante))
                return "pagar <reference> <amount>";
            return pagar(r, montante) ? "paid " + r : "nothing unpaid of " + montante.ToString(CultureInfo.InvariantCulture) + " at " + r;
        }

        /// <summary>"&lt;comando&gt; &lt;reference&gt; &lt;amount&gt;": false when the line is not that.</summary>
        protected static bool LinhaPagar(string linha, string comando, out string referencia, out decimal montante)
        {
            string[] p = linha.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            referencia = p.Length == 3 && p[0] == comando ? p[1] : null;
            montante = 0;
            return referencia != null && decimal.TryParse(p[2], NumberStyles.Number, CultureInfo.InvariantCulture, out montante) && montante > 0;
        }

        protected static XElement LerJson(string corpo)
        {
            using (XmlDictionaryReader r = JsonReaderWriterFactory.CreateJsonReader(Encoding.UTF8.GetBytes(corpo), XmlDictionaryReaderQuotas.Max))
                return XElement.Load(r);
        }

        protected static void Json(HttpListenerContext c, XElement raiz, int estado = 200)
        {
            c.Response.StatusCode = estado;
            c.Response.ContentType = "application/json; charset=utf-8";
            using (XmlDictionaryWriter w = JsonReaderWriterFactory.CreateJsonWriter(c.Response.OutputStream, Encoding.UTF8, false))
                raiz.WriteTo(w);
        }

        /// <summary>A JSON object (the root one when nome is "root").</summary>
        protected static XElement Objeto(string nome, params object[] conteudo)
        {
            return new XElement(nome, new XAttribute("type", "object"), conteudo);
        }

        protected static XElement Numero(string nome, decimal valor)
        {
            return new XElement(nome, new XAttribute("type", "number"), valor.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>A decimal member of a JSON object read with '.' as its separator.</summary>
        protected static decimal Decimal(XElement e, string nome)
        {
            return decimal.Parse((string)e.Element(nome) ?? "0", NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
