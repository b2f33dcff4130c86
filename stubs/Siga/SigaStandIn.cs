// Stand-in for the school platform (SIGA) that the partner integration talks to. Own code, written
// from its caller (Partners/IntegracaoSIGA.cs and the SIGA request/response classes), not from the
// platform's documentation: a REST server on 127.0.0.1 at the setting UrlServicoEdubox, whose POST
// requests carry JSON and an Authorization of ClientKey + a 32-digit nonce + MD5(ClientSecret + body).
//   SIGA/RequestUserInfo  the platform's id of a user of a known school (made at the first request)
//   SIGA/GetUserBalance   a user's wallet balance and the units it pays in (247, 248; none: no wallet)
//   SIGA/GetUnits         a school's units
//   SIGA/GetSchoolMeals   a school's bookings, cancellations and presences of a day
//   SIGA/SendMovement     a consumption or document: the wallet pays (or is paid back) its value
// It keeps its schools, users, wallets, meal days and the movements received. Typed lines (what
// happens on the platform): "escola <misi> <unit>:<name> ..." registers a school and its units,
// "carregar <user> <amount>" tops up a wallet, "refeicao <user> <misi> <yyyy-MM-dd> <unit> <kind 1-4>
// <quantity> <product id> <escalão> <product name>" records a meal day.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Stubs.Http;

namespace Stubs.Siga
{
    [StandIn("siga")]
    public sealed class SigaStandIn : HttpStandIn
    {
        private sealed class Utilizador
        {
            public long Id;
            public int Misi;
            public int Processo;
            public string Nome;
            public decimal? Saldo;
        }

        private readonly string _segredo;
        private readonly Dictionary<int, List<KeyValuePair<int, string>>> _escolas = new Dictionary<int, List<KeyValuePair<int, string>>>();
        private readonly List<Utilizador> _utilizadores = new List<Utilizador>();
        private readonly List<XElement> _refeicoes = new List<XElement>();
        private readonly List<string> _escaloes = new List<string>();
        // The platform's ids go on across restarts: each start numbers from the time it started.
        private readonly long _primeiroId = (long)(DateTime.UtcNow - new DateTime(2020, 1, 1)).TotalSeconds * 4;

        /// <summary>Every movement received (its JSON), in order.</summary>
        public readonly List<XElement> Movimentos = new List<XElement>();

        /// <summary>Starts on a free port of 127.0.0.1; chave and segredo are the client's key and secret.</summary>
        public SigaStandIn(string chave, string segredo)
            : this(null, chave, segredo, TextWriter.Null)
        {
        }

        /// <summary>The stand-in start's: listens at UrlServicoEdubox, accepts ClientKey and ClientSecret.</summary>
        public SigaStandIn(NameValueCollection settings, TextWriter log)
            : this(StandInSettings.Get(settings, "UrlServicoEdubox"), StandInSettings.Get(settings, "ClientKey"), StandInSettings.Get(settings, "ClientSecret"), log)
        {
        }

        private SigaStandIn(string url, string chave, string segredo, TextWriter log)
            : base(url, log, chave)
        {
            _segredo = segredo;
        }

        protected override string Autorizacao
        {
            get { return null; }
        }

        /// <summary>Registers a school (its MISI code) with its units.</summary>
        public void Escola(int misi, params KeyValuePair<int, string>[] unidades)
        {
            lock (Lock) _escolas[misi] = unidades.ToList();
        }

        /// <summary>Tops up the user's wallet; the new balance, null when the user is unknown.</summary>
        public decimal? Carregar(long utilizador, decimal valor)
        {
            lock (Lock)
            {
                Utilizador u = _utilizadores.Find(x => x.Id == utilizador);
                if (u == null) return null;
                u.Saldo = (u.Saldo ?? 0) + valor;
                return u.Saldo;
            }
        }

        /// <summary>Records a booking (1), cancellation (2), presence (3) or cancelled presence (4) of a day.</summary>
        public void Refeicao(long utilizador, int misi, DateTime dia, int unidade, int tipo, int quantidade, long produto, string escalao, string nomeProduto)
        {
            lock (Lock)
            {
                if (!_escaloes.Contains(escalao)) _escaloes.Add(escalao);
                _refeicoes.Add(new XElement("item", new XAttribute("type", "object"), Numero("IdUserSIGA", utilizador), Numero("IdUnit", unidade),
                    Numero("PickDayType", tipo), new XElement("PickDay", dia.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)), Numero("Quantity", quantidade),
                    Numero("IdProduct", produto), new XElement("Product", nomeProduto), Numero("IdProductQuantity", 0),
                    Numero("IdEchelon", _escaloes.IndexOf(escalao) + 1), new XElement("Echelon", escalao), Numero("MisiCode", misi), new XElement("FoodRestrictions", "")));
            }
        }

        public override string Comando(string linha)
        {
            string[] p = linha.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var ci = CultureInfo.InvariantCulture;
            if (p.Length >= 2 && p[0] == "escola")
            {
                Escola(int.Parse(p[1], ci), p.Skip(2).Select(u => u.Split(new[] { ':' }, 2)).Select(u => new KeyValuePair<int, string>(int.Parse(u[0], ci), u.Length > 1 ? u[1] : "")).ToArray());
                return "school " + p[1];
            }
            if (p.Length == 3 && p[0] == "carregar")
            {
                decimal? saldo = Carregar(long.Parse(p[1], ci), decimal.Parse(p[2], ci));
                return saldo == null ? "no user " + p[1] : "balance " + saldo.Value.ToString(ci);
            }
            if (p.Length >= 10 && p[0] == "refeicao")
            {
                Refeicao(long.Parse(p[1], ci), int.Parse(p[2], ci), DateTime.ParseExact(p[3], "yyyy-MM-dd", ci), int.Parse(p[4], ci), int.Parse(p[5], ci),
                    int.Parse(p[6], ci), long.Parse(p[7], ci), p[8], string.Join(" ", p.Skip(9)));
                return "meal day recorded";
            }
            return "escola <misi> <unit>:<name> ... | carregar <user> <amount> | refeicao <user> <misi> <yyyy-MM-dd> <unit> <kind> <quantity> <product id> <escalão> <product>";
        }

        private static string Md5(string s)
        {
            using (MD5 md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(s)).Select(b => b.ToString("x2")));
        }

        protected override void Responder(HttpListenerContext c, string caminho, string corpo)
        {
            string a = c.Request.Headers["Authorization"] ?? "";
            if (c.Request.HttpMethod != "POST" || a.Length != Chave.Length + 64 || !a.StartsWith(Chave, StringComparison.Ordinal) || a.Substring(Chave.Length + 32) != Md5(_segredo + corpo))
            {
                Json(c, Resposta(2, "Access Denied"));
                return;
            }
            XElement pedido = LerJson(corpo);
            int misi = (int)Decimal(pedido, "MisiCode");
            switch (caminho)
            {
                case "/SIGA/RequestUserInfo":
                    if (!_escolas.ContainsKey(misi)) Json(c, Resposta(7, "Unknown school"));
                    else if (string.IsNullOrWhiteSpace((string)pedido.Element("UserName"))) Json(c, Resposta(9, "Name missing"));
                    else
                    {
                        int processo = (int)Decimal(pedido, "ProcessNumber");
                        Utilizador u = _utilizadores.Find(x => x.Misi == misi && x.Processo == processo && x.Nome == (string)pedido.Element("UserName"));
                        if (u == null)
                            _utilizadores.Add(u = new Utilizador { Id = _primeiroId + _utilizadores.Count, Misi = misi, Processo = processo, Nome = (string)pedido.Element("UserName") });
                        Json(c, Resposta(1, "Success", Objeto("ResponseObject", Numero("IdUserSIGA", u.Id))));
                    }
                    break;
                case "/SIGA/GetUserBalance":
                case "/SIGA/SendMovement":
                    Utilizador ut = _utilizadores.Find(x => x.Id == (long)Decimal(pedido, "IdUserSIGA"));
                    if (ut == null)
                    {
                        Json(c, Resposta(5, "Invalid IdUserSIGA"));
                        break;
                    }
                    if (caminho == "/SIGA/SendMovement")
                    {
                        // Sales and consumptions are paid from the wallet; reversals, cancellations
                        // and counter receipts go back into it.
                        int tipo = (int)Decimal(pedido, "MovementType") + 10 * (int)Decimal(pedido, "MovementPickType");
                        decimal valor = Decimal(pedido, "DocumentValue");
                        ut.Saldo = (ut.Saldo ?? 0) + (tipo == 1 || tipo == 2 || tipo == 30 ? -valor : tipo == 3 || tipo == 4 || tipo == 5 || tipo == 40 ? valor : 0);
                        Movimentos.Add(pedido);
                        Json(c, Resposta(1, "Success", Objeto("ResponseObject", Numero("Balance", ut.Saldo.Value))));
                        break;
                    }
                    Json(c, Resposta(1, "Success", Objeto("ResponseObject", Numero("Balance", ut.Saldo ?? 0),
                        new XElement("Units", new XAttribute("type", "array"), ut.Saldo == null ? null : new[] { Numero("item", 247), Numero("item", 248) }))));
                    break;
                case "/SIGA/GetUnits":
                    if (!_escolas.ContainsKey(misi)) Json(c, Resposta(7, "Unknown school"));
                    else Json(c, Resposta(1, "Success", new XElement("ResponseObject", new XAttribute("type", "array"),
                        _escolas[misi].Select(u => Objeto("item", Numero("IdUnit", u.Key), new XElement("UnitName", u.Value))))));
                    break;
                case "/SIGA/GetSchoolMeals":
                    if (!_escolas.ContainsKey(misi))
                    {
                        Json(c, Resposta(7, "Unknown school"));
                        break;
                    }
                    string dia = ((string)pedido.Element("PickDay") ?? "").Split('T')[0];
                    var dias = _refeicoes.Where(r => (int)Decimal(r, "MisiCode") == misi && (string)r.Element("PickDay") == dia).ToList();
                    Json(c, Resposta(1, "Success", Objeto("ResponseObject", new XElement("ListUserMeals", new XAttribute("type", "array"),
                        dias.GroupBy(r => (string)r.Element("IdUserSIGA") + "/" + (string)r.Element("IdUnit")).Select(g => Objeto("item",
                            new XElement(g.First().Element("IdUserSIGA")), new XElement(g.First().Element("IdUnit")),
                            new XElement("Days", new XAttribute("type", "array"), g.Select(r => new XElement(r)))))))));
                    break;
                default:
                    c.Response.StatusCode = 404;
                    break;
            }
        }

        private static XElement Resposta(int codigo, string mensagem, XElement objeto = null)
        {
            return Objeto("root", Numero("ResponseCode", codigo), new XElement("ResponseMessage", mensagem), objeto);
        }
    }
}
