// Stand-in for the MEO Wallet service that Business/MeoWallet/WalletClient (over HCLient) asks for
// Multibanco references, at the setting WalletBaseUrl. Own code, written from that caller, not from
// the wallet maker's documentation. Each call carries "Authorization: WalletPT <WalletApiKey>";
//   POST /referencias {Valor, Moeda, Validade, Documento, Cliente, Email}
//     -> {Multibanco:{Entity, Ref}}, a reference of the entity MBEntidade for that document's amount
// (a wrong key: 401; an amount not above 0, a currency other than EUR or a validity already past:
// 400 with {error, message}). It keeps the references; on the stand-in start a person pays
// one: "pagar <reference> <amount>".
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace Stubs.MeoWallet
{
    [StandIn("wallet")]
    public sealed class WalletServer : Http.HttpStandIn
    {
        private sealed class Referencia
        {
            public string Numero, Documento;
            public decimal Valor;
            public bool Paga;
        }

        private readonly List<Referencia> _referencias = new List<Referencia>();

        /// <summary>Starts on a free port of 127.0.0.1; chave is the API key accepted.</summary>
        public WalletServer(string chave, string entidade)
            : base(null, TextWriter.Null, chave, entidade)
        {
        }

        /// <summary>The stand-in start's: listens at WalletBaseUrl, accepts WalletApiKey, entity MBEntidade.</summary>
        public WalletServer(NameValueCollection settings, TextWriter log)
            : base(StandInSettings.Get(settings, "WalletBaseUrl"), log, StandInSettings.Get(settings, "WalletApiKey"), StandInSettings.Get(settings, "MBEntidade"))
        {
        }

        /// <summary>The document a reference was made for; null when it made no such reference.</summary>
        public string Documento(string referencia)
        {
            lock (Lock) return _referencias.Where(r => r.Numero == referencia).Select(r => r.Documento).FirstOrDefault();
        }

        public bool Pagar(string referencia, decimal montante)
        {
            lock (Lock)
            {
                Referencia r = _referencias.FirstOrDefault(x => x.Numero == referencia && !x.Paga && x.Valor == montante);
                if (r != null) r.Paga = true;
                return r != null;
            }
        }

        public override string Comando(string linha)
        {
            return ComandoPagar(linha, Pagar);
        }

        protected override string Autorizacao
        {
            get { return "WalletPT " + Chave; }
        }

        protected override void Responder(HttpListenerContext c, string caminho, string corpo)
        {
            if (c.Request.HttpMethod != "POST" || caminho != "/referencias")
            {
                Erro(c, 404, "NOT_FOUND", "no such resource");
                return;
            }
            XElement pedido = LerJson(corpo);
            decimal valor = Decimal(pedido, "Valor");
            DateTime validade;
            if (valor <= 0 || (string)pedido.Element("Moeda") != "EUR"
                || !DateTime.TryParse((string)pedido.Element("Validade"), CultureInfo.InvariantCulture, DateTimeStyles.None, out validade) || validade < DateTime.Now)
            {
                Erro(c, 400, "INVALID_REQUEST", "Valor, Moeda or Validade");
                return;
            }
            Referencia r = new Referencia { Numero = NovaReferencia(), Documento = (string)pedido.Element("Documento"), Valor = valor };
            _referencias.Add(r);
            Json(c, Objeto("root", Objeto("Multibanco", new XElement("Entity", Entidade), new XElement("Ref", r.Numero))));
        }

        private static void Erro(HttpListenerContext c, int estado, string erro, string mensagem)
        {
            Json(c, Objeto("root", new XElement("error", erro), new XElement("message", mensagem)), estado);
        }
    }
}
