// Stand-in for the Multibanco payment platform (JSON over HTTP) that PlataformaMB/PlataformaCarregamento
// reaches at the setting ServidorMB. Own code, written from that caller, not from the platform
// maker's documentation. Every call carries the Authorization value MBPassword. It keeps the keys
// (Chave: SYSID_USER_<user>, SYSID_EPAG_<document>, SYSID_CARR_<user>) with the references it made
// for them (entity MBEntidade) and the operations paid to them:
//   POST /api/PedidoRefCarregamento  a user's top-up reference (the same one again for the same key)
//   POST /api/PedidoRefPagamento     a reference of the amount, for a document or a user's top-up
//   POST /api/PedidoCarregamento     a top-up of the amount asked of the user's phone (an operation
//                                    that waits for the payer)
//   PUT  /api/Response               new data of a registered key (false when the key is unknown)
//   GET  /api/Response?Chave=        the key's paid operations
//   GET  /api/TaxaResponse?valor=&tipo=  the fee: none, within the platform's limits
//   POST /CallBack/Verify, /CallBack/RegistaDocNumber  an operation checked, or tied to the number of
//                                    the document that settled it (unknown operation: 404)
//   GET  /CallBack/GetBrokenOperationIds  paid operations with no document number yet
//   POST /CallBack/RegistaDocumentos the top-up documents of the installation (kept)
// On the stand-in start a person pays: "pagar <reference or operation> <amount>".
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace Stubs.PlataformaMB
{
    [StandIn("plataforma")]
    public sealed class PlataformaServer : Http.HttpStandIn
    {
        private const decimal MontanteMinimo = 1m, MontanteMaximo = 999999m;

        private sealed class Pedido
        {
            public string Chave, Referencia, Nome, NIF;
            public decimal Valor;
        }

        private sealed class Operacao
        {
            public string ID, Chave, Referencia, Documento;
            public decimal Valor;
            public DateTime Data;
            public bool Verificada;
        }

        private readonly List<Pedido> _pedidos = new List<Pedido>();
        private readonly List<Operacao> _operacoes = new List<Operacao>();
        private readonly List<XElement> _documentos = new List<XElement>();

        /// <summary>Starts on a free port of 127.0.0.1; chave is the Authorization value accepted.</summary>
        public PlataformaServer(string chave, string entidade)
            : base(null, TextWriter.Null, chave, entidade)
        {
        }

        /// <summary>The stand-in start's: listens at ServidorMB, accepts MBPassword, entity MBEntidade.</summary>
        public PlataformaServer(NameValueCollection settings, TextWriter log)
            : base(log, settings)
        {
        }

        /// <summary>The top-up documents the installation sent last.</summary>
        public int Documentos
        {
            get { lock (Lock) return _documentos.Count; }
        }

        /// <summary>
        /// Pays a reference (or an operation waiting for its payer); returns the operation id, null
        /// when there is no such reference or the amount is not the one asked for.
        /// </summary>
        public string Pagar(string referencia, decimal montante)
        {
            lock (Lock)
            {
                Operacao espera = _operacoes.FirstOrDefault(o => o.ID == referencia && o.Data == default(DateTime));
                Pedido p = _pedidos.FirstOrDefault(x => x.Referencia == referencia);
                if (espera != null && espera.Valor == montante)
                {
                    espera.Data = DateTime.Now;
                    return espera.ID;
                }
                if (p == null || (p.Valor > 0 && p.Valor != montante) || montante < MontanteMinimo) return null;
                Operacao o = new Operacao { ID = Guid.NewGuid().ToString("N"), Chave = p.Chave, Referencia = referencia, Valor = montante, Data = DateTime.Now };
                _operacoes.Add(o);
                return o.ID;
            }
        }

        public override string Comando(string linha)
        {
            return ComandoPagar(linha, (r, montante) => Pagar(r, montante) != null);
        }

        protected override void Responder(HttpListenerContext c, string caminho, string corpo)
        {
            string metodo = c.Request.HttpMethod + " " + caminho;
            XElement pedido = corpo.Length > 0 ? LerJson(corpo) : null;
            switch (metodo)
            {
                case "POST /api/PedidoRefCarregamento":
                case "POST /api/PedidoRefPagamento":
                    Pedido p = NovoPedido(pedido, metodo.EndsWith("Carregamento"));
                    Json(c, Objeto("root", new XElement("Entidade", Entidade), new XElement("Referencia", p.Referencia), Numero("MontanteMinimo", MontanteMinimo)));
                    break;
                case "POST /api/PedidoCarregamento":
                    decimal valor = Decimal(pedido, "Valor");
                    if (valor < MontanteMinimo) throw new ArgumentException("Valor");
                    Operacao espera = new Operacao { ID = Guid.NewGuid().ToString("N"), Chave = (string)pedido.Element("Chave"), Valor = valor };
                    _operacoes.Add(espera);
                    Log.WriteLine("  operation " + espera.ID + " waits for its payer");
                    Json(c, Objeto("root"));
                    break;
                case "PUT /api/Response":
                    Pedido registo = _pedidos.FirstOrDefault(x => x.Chave == (string)pedido.Element("Chave") && x.Valor == 0);
                    if (registo != null)
                    {
                        registo.Nome = (string)pedido.Element("Nome");
                        registo.NIF = (string)pedido.Element("NIF");
                    }
                    Json(c, new XElement("root", new XAttribute("type", "boolean"), registo != null ? "true" : "false"));
                    break;
                case "GET /api/Response":
                    Json(c, new XElement("root", new XAttribute("type", "array"), _operacoes.Where(o => o.Chave == c.Request.QueryString["Chave"] && o.Data != default(DateTime))
                        .Select(o => Objeto("item", new XElement("OperationID", o.ID), new XElement("Referencia", o.Referencia), Numero("Valor", o.Valor),
                            new XElement("Data", o.Data.ToString("s", CultureInfo.InvariantCulture)), new XElement("DocNumber", o.Documento)))));
                    break;
                case "GET /api/TaxaResponse":
                    decimal v = decimal.Parse(c.Request.QueryString["valor"], NumberStyles.Number, CultureInfo.InvariantCulture);
                    bool ok = v >= MontanteMinimo && v <= MontanteMaximo;
                    Json(c, Objeto("root", Numero("MontanteMinimo", MontanteMinimo), Numero("MontanteMaximo", MontanteMaximo), Numero("Taxa", 0),
                        new XElement("Ok", new XAttribute("type", "boolean"), ok ? "true" : "false"), new XElement("Message", ok ? "" : "Montante fora dos limites")));
                    break;
                case "POST /CallBack/Verify":
                case "POST /CallBack/RegistaDocNumber":
                    Operacao o = _operacoes.FirstOrDefault(x => x.ID == ((string)pedido.Element("OperationID") ?? (string)pedido.Element("OperationId")) && x.Data != default(DateTime));
                    if (o == null)
                    {
                        c.Response.StatusCode = 404;
                        return;
                    }
                    o.Verificada = true;
                    if (metodo.EndsWith("RegistaDocNumber")) o.Documento = (string)pedido.Element("DocNumber");
                    Json(c, Objeto("root"));
                    break;
                case "GET /CallBack/GetBrokenOperationIds":
                    Json(c, new XElement("root", new XAttribute("type", "array"),
                        _operacoes.Where(x => x.Data != default(DateTime) && x.Documento == null).Select(x => new XElement("item", x.ID))));
                    break;
                case "POST /CallBack/RegistaDocumentos":
                    _documentos.Clear();
                    _documentos.AddRange(pedido.Element("Lista").Elements());
                    Json(c, Objeto("root"));
                    break;
                default:
                    c.Response.StatusCode = 404;
                    break;
            }
        }

        /// <summary>
        /// A reference for the request's key. A user's registration (amount 0) keeps the reference it
        /// got; a payment must have an amount within the limits and a validity that has not passed.
        /// </summary>
        private Pedido NovoPedido(XElement pedido, bool registo)
        {
            string chave = (string)pedido.Element("Chave");
            decimal valor = Decimal(pedido, "Valor");
            DateTime validade;
            DateTime? ate = DateTime.TryParse((string)pedido.Element("DataValidade"), CultureInfo.InvariantCulture, DateTimeStyles.None, out validade) ? validade : (DateTime?)null;
            if (string.IsNullOrEmpty(chave) || (registo ? valor != 0 : valor < MontanteMinimo || valor > MontanteMaximo) || (ate.HasValue && ate.Value < DateTime.Today))
                throw new ArgumentException("Chave, Valor or DataValidade");
            Pedido p = registo ? _pedidos.FirstOrDefault(x => x.Chave == chave && x.Valor == 0) : null;
            if (p == null)
            {
                p = new Pedido { Chave = chave, Valor = valor, Referencia = NovaReferencia() };
                _pedidos.Add(p);
            }
            p.Nome = (string)pedido.Element("Nome");
            p.NIF = (string)pedido.Element("NIF");
            return p;
        }
    }
}
