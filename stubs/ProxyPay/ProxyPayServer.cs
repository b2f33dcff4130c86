// Stand-in for the ProxyPay payment-reference REST server. Own code, written from its caller
// (Business/ProxyPay/ProxyPay.cs, ProxyPayAPI) and not from the maker's documentation: it listens on
// 127.0.0.1 (the caller reaches it through the setting ServidorMB) and answers
//   POST /references            {"reference":{amount, expiry_date, custom_fields}} -> the reference made
//   GET /events/payments        -> {"payments":[...]}, the payments not yet acknowledged
//   DELETE /events/payments/id  -> acknowledges (drops) one payment
// with the caller's Authorization value checked on each. Pagar records a payment of a reference,
// as a customer paying it at a cash machine would (on the stand-in start: "pagar <number> <amount>").
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace ProxyPay
{
    [Stubs.StandIn("proxypay")]
    public sealed class ProxyPayServer : Stubs.IStandIn
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _chave;
        private readonly long _entidade;
        private readonly Dictionary<string, XElement> _referencias = new Dictionary<string, XElement>();
        private readonly List<XElement> _pagamentos = new List<XElement>();
        private readonly object _lock = new object();
        private long _seq;
        private readonly TextWriter _log = TextWriter.Null;

        /// <summary>Starts on a free port of 127.0.0.1; chave is the Authorization value accepted.</summary>
        public ProxyPayServer(string chave, long entidade)
            : this(chave, entidade, null, TextWriter.Null)
        {
        }

        /// <summary>
        /// The stand-in start's: listens at the setting ServidorMB (the address that the database's
        /// setting of that name gives the code), accepts MBPassword and makes references of MBEntidade.
        /// </summary>
        public ProxyPayServer(NameValueCollection settings, TextWriter log)
            : this(Stubs.StandInSettings.Get(settings, "MBPassword"), long.Parse(Stubs.StandInSettings.Get(settings, "MBEntidade"), CultureInfo.InvariantCulture),
                  Stubs.StandInSettings.Get(settings, "ServidorMB"), log)
        {
        }

        private ProxyPayServer(string chave, long entidade, string url, TextWriter log)
        {
            _chave = chave;
            _entidade = entidade;
            _log = log;
            if (url == null)
            {
                TcpListener t = new TcpListener(IPAddress.Loopback, 0);
                t.Start();
                url = "http://127.0.0.1:" + ((IPEndPoint)t.LocalEndpoint).Port;
                t.Stop();
            }
            Url = url.TrimEnd('/');
            _listener.Prefixes.Add(Url + "/");
            _listener.Start();
            new Thread(Ciclo) { IsBackground = true }.Start();
        }

        /// <summary>The address to put in ServidorMB.</summary>
        public string Url { get; private set; }

        /// <summary>Payments made and not yet acknowledged by the caller.</summary>
        public int PagamentosPendentes
        {
            get { lock (_lock) return _pagamentos.Count; }
        }

        /// <summary>Records a payment of the reference number; returns the payment id, null when unknown.</summary>
        public string Pagar(string numero, decimal montante)
        {
            lock (_lock)
            {
                XElement r;
                if (!_referencias.TryGetValue(numero, out r)) return null;
                string id = Guid.NewGuid().ToString("N");
                _pagamentos.Add(new XElement("item", new XAttribute("type", "object"),
                    new XElement("id", id), new XElement("reference_id", (string)r.Element("id")),
                    new XElement("reference_number", numero), new XElement("entity_id", _entidade.ToString(CultureInfo.InvariantCulture)),
                    Numero("amount", montante), new XElement("datetime", DateTime.Now.ToString("s", CultureInfo.InvariantCulture)),
                    new XElement("terminal_type", "ATM"), new XElement("terminal_id", "1"), new XElement("terminal_transaction_id", id),
                    new XElement("terminal_location", "LOCAL"), new XElement(r.Element("custom_fields"))));
                return id;
            }
        }

        /// <summary>"pagar &lt;number&gt; &lt;amount&gt;": a customer pays the reference.</summary>
        public string Comando(string linha)
        {
            string[] p = linha.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            decimal montante;
            if (p.Length != 3 || p[0] != "pagar" || !decimal.TryParse(p[2], NumberStyles.Number, CultureInfo.InvariantCulture, out montante))
                return "pagar <number> <amount>";
            string id = Pagar(p[1], montante);
            return id == null ? "no reference " + p[1] : "paid " + p[1] + ": payment " + id;
        }

        private static XElement Numero(string nome, decimal valor)
        {
            return new XElement(nome, new XAttribute("type", "number"), valor.ToString(CultureInfo.InvariantCulture));
        }

        private void Ciclo()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext c;
                try { c = _listener.GetContext(); }
                catch (Exception) { return; }
                try { Responder(c); }
                catch (Exception) { c.Response.StatusCode = 400; }
                c.Response.Close();
            }
        }

        private void Responder(HttpListenerContext c)
        {
            if (c.Request.Headers["Authorization"] != _chave)
            {
                c.Response.StatusCode = 401;
                return;
            }
            string caminho = c.Request.Url.AbsolutePath.TrimEnd('/');
            _log.WriteLine(c.Request.HttpMethod + " " + c.Request.Url.PathAndQuery);
            XElement resposta;
            lock (_lock)
            {
                if (c.Request.HttpMethod == "POST" && caminho == "/references")
                    resposta = NovaReferencia(Ler(c.Request.InputStream).Element("reference"));
                else if (c.Request.HttpMethod == "GET" && caminho == "/events/payments")
                    resposta = new XElement("root", new XAttribute("type", "object"),
                        new XElement("payments", new XAttribute("type", "array"), _pagamentos.Select(p => new XElement(p))));
                else if (c.Request.HttpMethod == "DELETE" && caminho.StartsWith("/events/payments/"))
                {
                    string id = caminho.Substring("/events/payments/".Length);
                    if (_pagamentos.RemoveAll(p => (string)p.Element("id") == id) == 0)
                    {
                        c.Response.StatusCode = 404;
                        return;
                    }
                    resposta = new XElement("root", new XAttribute("type", "object"));
                }
                else
                {
                    c.Response.StatusCode = 404;
                    return;
                }
            }
            c.Response.ContentType = "application/json; charset=utf-8";
            using (XmlDictionaryWriter w = JsonReaderWriterFactory.CreateJsonWriter(c.Response.OutputStream, Encoding.UTF8, false))
                resposta.WriteTo(w);
        }

        private XElement NovaReferencia(XElement pedido)
        {
            decimal montante = decimal.Parse((string)pedido.Element("amount"), NumberStyles.Number, CultureInfo.InvariantCulture);
            if (montante <= 0) throw new ArgumentException("amount");
            long n = ++_seq;
            string numero = (100000000 + n * 7919 % 900000000).ToString(CultureInfo.InvariantCulture);
            string agora = DateTime.Now.ToString("s", CultureInfo.InvariantCulture);
            XElement r = new XElement("reference", new XAttribute("type", "object"),
                new XElement("id", "R" + n.ToString(CultureInfo.InvariantCulture)), new XElement("number", numero),
                Numero("amount", montante), new XElement("expiry_date", (string)pedido.Element("expiry_date")),
                new XElement("entity_id", new XAttribute("type", "number"), _entidade), new XElement("status", "active"),
                new XElement("created_at", agora), new XElement("updated_at", agora),
                pedido.Element("custom_fields") != null ? new XElement(pedido.Element("custom_fields")) : new XElement("custom_fields", new XAttribute("type", "object")));
            _referencias[numero] = r;
            return new XElement("root", new XAttribute("type", "object"), r);
        }

        private static XElement Ler(Stream s)
        {
            using (MemoryStream m = new MemoryStream())
            {
                s.CopyTo(m);
                using (XmlDictionaryReader r = JsonReaderWriterFactory.CreateJsonReader(m.ToArray(), XmlDictionaryReaderQuotas.Max))
                    return XElement.Load(r);
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
