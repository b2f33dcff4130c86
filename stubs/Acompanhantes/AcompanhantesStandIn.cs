// Stand-in for the receiver of the escorts' notifications: the server at the address of the setting
// EnderecoNotificacaoAcompanhantes, to which Business/Utilizadores/Acessos/NotificacaoVisitantes
// posts, when an adult comes to collect children, an XML body (NotificacaoVisitantes: the adult's
// ID, name and photo, and one Crianca a child: name, class, process number, year, photo). Own code,
// written from that caller: an HTTP server on 127.0.0.1 that answers each POST with 200, keeps
// every body it gets and prints the adult and the children's names.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace Stubs.Acompanhantes
{
    [StandIn("acompanhantes")]
    public sealed class AcompanhantesStandIn : IStandIn
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly TextWriter log = TextWriter.Null;
        /// <summary>The bodies received, as XML.</summary>
        private readonly List<XDocument> Posts = new List<XDocument>();

        /// <summary>The stand-in start's: listens at the setting EnderecoNotificacaoAcompanhantes.</summary>
        public AcompanhantesStandIn(NameValueCollection settings, TextWriter log)
            : this(StandInSettings.Get(settings, "EnderecoNotificacaoAcompanhantes"))
        {
            this.log = log;
        }

        private AcompanhantesStandIn(string url)
        {
            Url = url;
            listener.Prefixes.Add(url.EndsWith("/") ? url : url + "/");
            listener.Start();
            new Thread(Ciclo) { IsBackground = true }.Start();
        }

        public string Url { get; private set; }

        /// <summary>Any line: how many notifications it holds.</summary>
        public string Comando(string linha)
        {
            lock (Posts) return Posts.Count + " notification(s)";
        }

        private void Ciclo()
        {
            try
            {
                while (true)
                {
                    HttpListenerContext c = listener.GetContext();
                    int status = 405;
                    if (c.Request.HttpMethod == "POST")
                    {
                        string corpo;
                        using (var r = new StreamReader(c.Request.InputStream, Encoding.UTF8)) corpo = r.ReadToEnd();
                        try
                        {
                            XDocument d = XDocument.Parse(corpo);
                            lock (Posts) Posts.Add(d);
                            XElement e = d.Root;
                            log.WriteLine("POST " + c.Request.Url.AbsolutePath + ": " + (string)e.Element("ID") + " " + (string)e.Element("Nome") + " collects "
                                + string.Join(", ", e.Descendants("Crianca").Select(k => (string)k.Element("Nome") + " (" + (string)k.Element("Processo") + ")")));
                            status = 200;
                        }
                        catch (System.Xml.XmlException ex)
                        {
                            log.WriteLine("POST with a body that is not XML: " + ex.Message);
                            status = 400;
                        }
                    }
                    c.Response.StatusCode = status;
                    c.Response.Close();
                }
            }
            catch (HttpListenerException) { }
            catch (ObjectDisposedException) { }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
