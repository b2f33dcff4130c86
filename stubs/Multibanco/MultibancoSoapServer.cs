// Stand-in for the Multibanco web service (SOAP 1.1, document/literal, namespace
// http://tempuri.org/) that SIGE3/Business/MBServiceClient reaches through its proxy
// MB/MutibancoWebService at the setting ServidorMB. Own code, written from that proxy and its
// callers, not from the service maker's documentation. It asks for HTTP Basic sign-in (user: the
// installation's SYSID, password: MBPassword) and keeps, per installation, the users registered
// (RegistaAdesao gives each a reference of the entity MBEntidade), the top-ups paid to those
// references (GetCarregamentos), the third-party payments (GetPagamentos) until they are marked as
// processed (MarcarCarregamentosComoProcessados; an amount paid goes out negative, as its caller
// negates it to post it), and the references with their details
// (GetReferenciaListByEntidade). On the stand-in start a person pays: "pagar <reference> <amount>"
// (a top-up of the reference's user), "pagar-terceiro <number> <amount>" (a payment of the third
// party with that number, for the installation last signed in) and ends a reference:
// "desactivar <reference>".
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Stubs.Multibanco
{
    [StandIn("multibanco")]
    public sealed class MultibancoSoapServer : Http.HttpStandIn
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace T = "http://tempuri.org/";

        private string _ultimaInstalacao;
        private long _ids;

        private sealed class Adesao
        {
            public string SysID, Referencia, Nome;
            public long Processo;
            public DateTime Inicio, Limite;
            public bool Activa = true;
        }

        private sealed class Movimento
        {
            public string SysID;
            public long ID, Processo;
            public decimal Montante;
            public bool Terceiro, Processado;
        }

        private readonly List<Adesao> _adesoes = new List<Adesao>();
        private readonly List<Movimento> _movimentos = new List<Movimento>();

        /// <summary>Starts on a free port of 127.0.0.1, accepting password and making references of entidade.</summary>
        public MultibancoSoapServer(string password, string entidade)
            : base(null, TextWriter.Null, password, entidade)
        {
        }

        /// <summary>The stand-in start's: listens at ServidorMB, accepts MBPassword, entity MBEntidade.</summary>
        public MultibancoSoapServer(NameValueCollection settings, TextWriter log)
            : base(log, settings)
        {
        }

        /// <summary>Top-ups and payments not yet marked as processed.</summary>
        public int Pendentes
        {
            get { lock (Lock) return _movimentos.Count(m => !m.Processado); }
        }

        /// <summary>A top-up of the reference's user (false: no such active reference).</summary>
        public bool Pagar(string referencia, decimal montante)
        {
            lock (Lock)
            {
                Adesao a = _adesoes.FirstOrDefault(x => x.Referencia == referencia && x.Activa);
                if (a == null) return false;
                _movimentos.Add(new Movimento { SysID = a.SysID, ID = ++_ids, Processo = a.Processo, Montante = montante });
                return true;
            }
        }

        /// <summary>A payment of the third party numbered processo, for the installation last signed in.</summary>
        public bool PagarTerceiro(long processo, decimal montante)
        {
            lock (Lock)
            {
                if (_ultimaInstalacao == null) return false;
                _movimentos.Add(new Movimento { SysID = _ultimaInstalacao, ID = ++_ids, Processo = processo, Montante = montante, Terceiro = true });
                return true;
            }
        }

        public bool Desactivar(string referencia)
        {
            lock (Lock)
            {
                Adesao a = _adesoes.FirstOrDefault(x => x.Referencia == referencia);
                if (a != null) a.Activa = false;
                return a != null;
            }
        }

        public override string Comando(string linha)
        {
            string r;
            decimal montante;
            long processo;
            if (LinhaPagar(linha, "pagar", out r, out montante))
                return Pagar(r, montante) ? "paid " + r : "no active reference " + r;
            if (LinhaPagar(linha, "pagar-terceiro", out r, out montante) && long.TryParse(r, out processo))
                return PagarTerceiro(processo, montante) ? "paid third party " + r : "no installation has signed in yet";
            if (linha.StartsWith("desactivar "))
                return Desactivar(linha.Substring(11).Trim()) ? "ended " + linha.Substring(11).Trim() : "no reference";
            return "pagar <reference> <amount> | pagar-terceiro <number> <amount> | desactivar <reference>";
        }

        /// <summary>The password comes by Basic sign-in, not as the header itself.</summary>
        protected override string Autorizacao
        {
            get { return null; }
        }

        protected override void Responder(HttpListenerContext c, string caminho, string corpo)
        {
            // Basic sign-in, read here (the body is read already, so the caller can send it again).
            string[] id = Encoding.UTF8.GetString(Convert.FromBase64String(((c.Request.Headers["Authorization"] ?? "").Replace("Basic ", "")))).Split(new[] { ':' }, 2);
            if (id.Length != 2 || id[1] != Chave)
            {
                c.Response.StatusCode = 401;
                c.Response.AddHeader("WWW-Authenticate", "Basic realm=\"multibanco\"");
                return;
            }
            _ultimaInstalacao = id[0];
            XElement pedido = XDocument.Parse(corpo).Root.Element(Soap + "Body").Elements().First();
            string metodo = pedido.Name.LocalName, sysid = (string)pedido.Element(T + "sysid");
            object resultado;
            switch (metodo)
            {
                case "GetData":
                    resultado = Data(DateTime.Now);
                    break;
                case "GetCarregamentos":
                case "GetPagamentos":
                    bool terceiros = metodo == "GetPagamentos";
                    resultado = _movimentos.Where(m => m.SysID == sysid && m.Terceiro == terceiros && !m.Processado)
                        .Select(m => new XElement(T + (terceiros ? "Pagamentos" : "Carregamentos"),
                            new XElement(T + "ID", m.ID), new XElement(T + "Processo", m.Processo),
                            new XElement(T + "Montante", (-m.Montante).ToString(CultureInfo.InvariantCulture)))).ToList();
                    break;
                case "MarcarCarregamentosComoProcessados":
                    List<long> ids = pedido.Element(T + "ids").Elements().Select(e => (long)e).ToList();
                    List<Movimento> marcar = _movimentos.Where(m => m.SysID == id[0] && ids.Contains(m.ID)).ToList();
                    marcar.ForEach(m => m.Processado = true);
                    resultado = (marcar.Count == ids.Count).ToString().ToLowerInvariant();
                    break;
                case "RegistaAdesao":
                    resultado = Referencia(RegistaAdesao(pedido), false);
                    break;
                case "GetDadosCliente":
                    long processo = (long)pedido.Element(T + "id");
                    resultado = _adesoes.Any(a => a.SysID == sysid && a.Processo == processo) ? new object[0] : null;
                    break;
                case "GetReferenciaListByEntidade":
                    resultado = _adesoes.Where(a => a.SysID == sysid).Select(a => new XElement(T + "WSReferenciaDetalhes", Referencia(a, true))).ToList();
                    break;
                default:
                    c.Response.StatusCode = 500;
                    Responder(c, new XElement(Soap + "Fault", new XElement("faultcode", "soap:Client"), new XElement("faultstring", "no method " + metodo)));
                    return;
            }
            XElement resposta = new XElement(T + metodo + "Response");
            if (resultado != null)
                resposta.Add(new XElement(T + metodo + "Result", resultado));
            Responder(c, resposta);
        }

        /// <summary>The user's reference: the one already made for that installation and number, else a new one.</summary>
        private Adesao RegistaAdesao(XElement pedido)
        {
            XElement user = pedido.Element(T + "user");
            string sysid = (string)user.Element(T + "SysID");
            long processo = (long)user.Element(T + "Processo");
            Adesao a = _adesoes.FirstOrDefault(x => x.SysID == sysid && x.Processo == processo);
            if (a == null)
            {
                a = new Adesao { SysID = sysid, Processo = processo, Referencia = NovaReferencia(), Inicio = DateTime.Today, Limite = DateTime.Today.AddYears(1) };
                _adesoes.Add(a);
            }
            a.Nome = (string)pedido.Element(T + "nome") ?? (string)user.Element(T + "Nome");
            a.Activa = true;
            return a;
        }

        private object[] Referencia(Adesao a, bool detalhes)
        {
            return new object[]
            {
                new XElement(T + "Referencia", a.Referencia), new XElement(T + "Entidade", Entidade),
                new XElement(T + "DataInicio", Data(a.Inicio)), new XElement(T + "DataLimite", Data(a.Limite)),
                new XElement(T + "MontanteMinimo", "1"), new XElement(T + "MontanteMaximo", "999999"),
                new XElement(T + "NomeCliente", a.Nome),
                detalhes ? new XElement(T + "Processo", a.Processo) : null,
                detalhes ? new XElement(T + "Activa", a.Activa ? "true" : "false") : null
            };
        }

        private static string Data(DateTime d)
        {
            return XmlConvert.ToString(d, XmlDateTimeSerializationMode.Unspecified);
        }

        private static void Responder(HttpListenerContext c, XElement corpo)
        {
            c.Response.ContentType = "text/xml; charset=utf-8";
            XDocument d = new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", corpo)));
            using (XmlWriter w = XmlWriter.Create(c.Response.OutputStream, new XmlWriterSettings { Encoding = new System.Text.UTF8Encoding(false) }))
                d.Save(w);
        }
    }
}
