// Stand-in for the receiver of the escorts' notifications: the server at the address of the setting
// EnderecoNotificacaoAcompanhantes, to which Business/Utilizadores/Acessos/NotificacaoVisitantes
// posts, when an adult comes to collect children, an XML body (NotificacaoVisitantes: the adult's
// ID, name and photo, and one Crianca a child: name, class, process number, year, photo). Own code,
// written from that caller: an HTTP server on 127.0.0.1 that answers each POST with 200, keeps
// every body it gets and prints the adult and the children's names.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using Stubs.Http;

namespace Stubs.Acompanhantes
{
    [StandIn("acompanhantes")]
    public sealed class AcompanhantesStandIn : HttpStandIn
    {
        /// <summary>The bodies received, as XML.</summary>
        private readonly List<XDocument> Posts = new List<XDocument>();

        /// <summary>The stand-in start's: listens at the setting EnderecoNotificacaoAcompanhantes.</summary>
        public AcompanhantesStandIn(NameValueCollection settings, TextWriter log)
            : base(StandInSettings.Get(settings, "EnderecoNotificacaoAcompanhantes"), log)
        {
        }

        /// <summary>Any line: how many notifications it holds.</summary>
        public override string Comando(string linha)
        {
            lock (Lock) return Posts.Count + " notification(s)";
        }

        protected override void Responder(HttpListenerContext c, string caminho, string corpo)
        {
            if (c.Request.HttpMethod != "POST")
            {
                c.Response.StatusCode = 405;
                return;
            }
            XDocument d = XDocument.Parse(corpo);
            Posts.Add(d);
            XElement e = d.Root;
            Log.WriteLine("  " + (string)e.Element("ID") + " " + (string)e.Element("Nome") + " collects "
                + string.Join(", ", e.Descendants("Crianca").Select(k => (string)k.Element("Nome") + " (" + (string)k.Element("Processo") + ")")));
        }
    }
}
