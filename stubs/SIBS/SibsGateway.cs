// Stand-in for the SIBS payment gateway that APICarregamentoService/SIBSGateway/SIBS_Gateway posts
// the form of a CGD_GateWay/CGD_Brand request to, at the application setting SIBSGatewayUrl. Own
// code, written from those callers, not from the gateway maker's documentation. It checks the
// entity (SIBSGatewayEntityId) and the sign-in (the bearer token SIBSGatewayAuthorizationToken,
// else userId and password SIBSGatewayUserId / SIBSGatewayPassword), and answers JSON
// {result:{code, description}, merchantTransactionId, resultDetails:{ptmntEntty, pmtRef}}:
//   SIBS_MULTIBANCO  a reference of the entity the request names (customParameters
//                    [SIBSMULTIBANCO_PtmntEntty]), valid until its RefLmtDtTm;
//   MBWAY            a payment asked of the phone (virtualAccount.accountId), waiting for its payer.
// Codes: 000.000.000 accepted, 800.900.300 sign-in refused (HTTP 401), 200.300.404 a parameter
// missing or wrong (HTTP 400). It keeps each request; on the stand-in start a person pays one:
// "pagar <reference or transaction id> <amount>".
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace Stubs.SIBS
{
    [StandIn("sibs")]
    public sealed class SibsGateway : Http.HttpStandIn
    {
        private readonly NameValueCollection _conta;

        private sealed class Pedido
        {
            public string Transacao, Marca, Entidade, Referencia, Telefone;
            public decimal Montante;
            public bool Pago;
        }

        private readonly List<Pedido> _pedidos = new List<Pedido>();

        /// <summary>
        /// Listens at SIBSGatewayUrl and takes the merchant's account from SIBSGatewayEntityId,
        /// SIBSGatewayAuthorizationToken, SIBSGatewayUserId and SIBSGatewayPassword.
        /// </summary>
        public SibsGateway(NameValueCollection settings, TextWriter log)
            : base(StandInSettings.Get(settings, "SIBSGatewayUrl"), log)
        {
            _conta = new NameValueCollection(settings);
            StandInSettings.Get(settings, "SIBSGatewayEntityId");
        }

        /// <summary>How many of the requests made are paid.</summary>
        public int Pagos
        {
            get { lock (Lock) return _pedidos.Count(p => p.Pago); }
        }

        /// <summary>Pays a reference or an MB WAY transaction of that amount; false when there is none unpaid.</summary>
        public bool Pagar(string referencia, decimal montante)
        {
            lock (Lock)
            {
                Pedido p = _pedidos.FirstOrDefault(x => !x.Pago && x.Montante == montante && (x.Referencia == referencia || x.Transacao == referencia));
                if (p != null) p.Pago = true;
                return p != null;
            }
        }

        public override string Comando(string linha)
        {
            return ComandoPagar(linha, Pagar);
        }

        protected override void Responder(HttpListenerContext c, string caminho, string corpo)
        {
            Dictionary<string, string> f = corpo.Split('&').Select(p => p.Split(new[] { '=' }, 2))
                .GroupBy(p => Uri.UnescapeDataString(p[0])).ToDictionary(g => g.Key, g => g.Last().Length > 1 ? Uri.UnescapeDataString(g.Last()[1].Replace('+', ' ')) : "");
            Func<string, string> campo = k => f.ContainsKey(k) ? f[k] : "";
            string token = c.Request.Headers["Authorization"];
            bool entra = campo("entityId") == _conta["SIBSGatewayEntityId"] && (!string.IsNullOrEmpty(token)
                ? token == "Bearer " + _conta["SIBSGatewayAuthorizationToken"]
                : campo("userId") == _conta["SIBSGatewayUserId"] && campo("password") == _conta["SIBSGatewayPassword"]);
            if (c.Request.HttpMethod != "POST" || caminho != "")
            {
                c.Response.StatusCode = 404;
                return;
            }
            if (!entra)
            {
                Resposta(c, 401, "800.900.300", "invalid authentication information", null, null);
                return;
            }
            decimal montante;
            Pedido p = new Pedido { Transacao = campo("merchantTransactionId"), Marca = campo("paymentBrand"), Entidade = campo("customParameters[SIBSMULTIBANCO_PtmntEntty]"), Telefone = campo("virtualAccount.accountId") };
            bool valido = decimal.TryParse(campo("amount"), NumberStyles.Number, CultureInfo.InvariantCulture, out montante) && montante > 0
                && campo("currency") == "EUR" && p.Transacao.Length > 0 && _pedidos.All(x => x.Transacao != p.Transacao)
                && (p.Marca == "SIBS_MULTIBANCO" ? p.Entidade.Length > 0 && Limite(campo("customParameters[SIBSMULTIBANCO_RefLmtDtTm]")) : p.Marca == "MBWAY" && p.Telefone.Length > 0);
            if (!valido)
            {
                Resposta(c, 400, "200.300.404", "invalid or missing parameter", p.Transacao, null);
                return;
            }
            p.Montante = montante;
            if (p.Marca == "SIBS_MULTIBANCO") p.Referencia = NovaReferencia();
            _pedidos.Add(p);
            Resposta(c, 200, "000.000.000", "Request successfully processed", p.Transacao,
                p.Referencia == null ? null : Objeto("resultDetails", new XElement("ptmntEntty", p.Entidade), new XElement("pmtRef", p.Referencia)));
        }

        /// <summary>A reference's time limit must be given and still to come.</summary>
        private static bool Limite(string data)
        {
            DateTimeOffset d;
            return DateTimeOffset.TryParse(data, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) && d > DateTimeOffset.Now;
        }

        private static void Resposta(HttpListenerContext c, int estado, string codigo, string descricao, string transacao, XElement detalhes)
        {
            Json(c, Objeto("root", Objeto("result", new XElement("code", codigo), new XElement("description", descricao)),
                transacao == null ? null : new XElement("merchantTransactionId", transacao), detalhes), estado);
        }
    }
}
