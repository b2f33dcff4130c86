// Stand-in for the receiver of the partner integration's reports (IntegracaoSIGA.SendLog: its pings,
// errors and monthly totals). Own code, written from that caller: a REST server on 127.0.0.1 at the
// setting ServidorLogs that takes POST api/WSMain/AddLog?sysID=&tipo=&message=&posto=&Status= with a
// JSON body, keeps each report and answers the report's number as a Result (Ok, Value).
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Xml.Linq;
using Stubs.Http;

namespace Stubs.Siga
{
    [StandIn("logs")]
    public sealed class LogsStandIn : HttpStandIn
    {
        /// <summary>The reports received: their query (tipo, message, Status, ...) and body.</summary>
        public readonly List<KeyValuePair<NameValueCollection, string>> Relatorios = new List<KeyValuePair<NameValueCollection, string>>();

        /// <summary>Starts on a free port of 127.0.0.1.</summary>
        public LogsStandIn()
            : base(null, TextWriter.Null)
        {
        }

        /// <summary>The stand-in start's: listens at ServidorLogs.</summary>
        public LogsStandIn(NameValueCollection settings, TextWriter log)
            : base(StandInSettings.Get(settings, "ServidorLogs"), log)
        {
        }

        /// <summary>"relatorios": how many reports it holds.</summary>
        public override string Comando(string linha)
        {
            lock (Lock) return Relatorios.Count + " report(s)";
        }

        protected override void Responder(HttpListenerContext c, string caminho, string corpo)
        {
            if (c.Request.HttpMethod != "POST" || caminho != "/api/WSMain/AddLog")
            {
                c.Response.StatusCode = 404;
                return;
            }
            Relatorios.Add(new KeyValuePair<NameValueCollection, string>(c.Request.QueryString, corpo));
            Json(c, Objeto("root", new XElement("Ok", new XAttribute("type", "boolean"), "true"), new XElement("Message", ""), Numero("Value", Relatorios.Count)));
        }
    }
}
