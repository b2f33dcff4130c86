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
using System.Xml.Linq;

namespace ProxyPay
{
    [Stubs.StandIn("proxypay")]
    public sealed class ProxyPayServer : Stubs.Http.HttpStandIn
    {
        private readonly Dictionary<string, XElement> _referencias = new Dictionary<string, XElement>();
        private readonly List<XElement> _pagamentos = new List<XElement>();

        /// <summary>Starts on a free port of 127.0.0.1; chave is the Authorization value accepted.</summary>
        public ProxyPayServer(string chave, long entidade)
            : base(null, TextWriter.Null, chave, entidade.ToString(CultureInfo.InvariantCulture))
        {
        }

        /// <summary>
        /// The stand-in start's: listens at the setting ServidorMB (the address that the database's
        /// setting of that name gives the code), accepts MBPassword and makes references of MBEntidade.
        /// </summary>
        public ProxyPayServer(NameValueCollection settings, TextWriter log)
            : base(log, settings)
        {
        }

        /// <summary>Payments made and not yet acknowledged by the caller.</summary>
        public int PagamentosPendentes
        {
            get { lock (Lock) return _pagamentos.Count; }
        }

        /// <summary>Records a payment of the reference number; returns the payment id, null when unknown.</summary>
        public string Pagar(string numero, decimal montante)
        {
            lock (Lock)
            {
                XElement r;
                if (!_referencias.TryGetValue(numero, out r)) return null;
                string id = Guid.NewGuid().ToString("N");
                _pagamentos.Add(new XElement("item", new XAttribute("type", "object"),
                    new XElement("id", id), new XElement("reference_id", (string)r.Element("id")),
                    new XElement("reference_number", numero), new XElement("entity_id", Entidade),
                    Numero("amount", montante), new XElement("datetime", DateTime.Now.ToString("s", CultureInfo.InvariantCulture)),
                    new XElement("terminal_type", "ATM"), new XElement("terminal_id", "1"), new XElement("terminal_transaction_id", id),
                    new XElement("terminal_location", "LOCAL"), new XElement(r.Element("custom_fields"))));
                return id;
            }
        }

        /// <summary>"pagar &lt;number&gt; &lt;amount&gt;": a customer pays the reference.</summary>
        public override string Comando(string linha)
        {
            return ComandoPagar(linha, (numero, montante) => Pagar(numero, montante) != null);
        }

        protected override void Responder(HttpListenerContext c, string caminho, string corpo)
        {
            if (c.Request.HttpMethod == "POST" && caminho == "/references")
                Json(c, NovaReferencia(LerJson(corpo).Element("reference")));
            else if (c.Request.HttpMethod == "GET" && caminho == "/events/payments")
                Json(c, Objeto("root", new XElement("payments", new XAttribute("type", "array"), _pagamentos.Select(p => new XElement(p)))));
            else if (c.Request.HttpMethod == "DELETE" && caminho.StartsWith("/events/payments/")
                && _pagamentos.RemoveAll(p => (string)p.Element("id") == caminho.Substring("/events/payments/".Length)) > 0)
                Json(c, Objeto("root"));
            else
                c.Response.StatusCode = 404;
        }

        private XElement NovaReferencia(XElement pedido)
        {
            decimal montante = Decimal(pedido, "amount");
            if (montante <= 0) throw new ArgumentException("amount");
            string numero = NovaReferencia();
            string agora = DateTime.Now.ToString("s", CultureInfo.InvariantCulture);
            XElement r = Objeto("reference",
                new XElement("id", "R" + numero), new XElement("number", numero),
                Numero("amount", montante), new XElement("expiry_date", (string)pedido.Element("expiry_date")),
                new XElement("entity_id", new XAttribute("type", "number"), Entidade), new XElement("status", "active"),
                new XElement("created_at", agora), new XElement("updated_at", agora),
                pedido.Element("custom_fields") != null ? new XElement(pedido.Element("custom_fields")) : Objeto("custom_fields"));
            _referencias[numero] = r;
            return Objeto("root", r);
        }
    }
}
