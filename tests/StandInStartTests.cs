/*
 * Starts a helper server process, reads what it prints, and drives the mail and payment-reference
 * jobs against it. StandInProcess writes the given key/value pairs into a temporary appSettings
 * file and runs standin.exe under mono. It queues every printed line and waits for the "listening
 * at" line before returning. Tests then wait for lines that show the job's effect, or type
 * commands on the process's input as a person would. Disposing sends "stop" and kills the process
 * if it has not exited within ten seconds.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using QuabeLor.Emails;
using QuabeLor.Business.ProxyPay;

namespace QuabeLor.Tests
{
    /// <summary>
    /// A stand-in server started as the README says (standin.exe name config), with the settings
    /// given: what it prints is read line by line, what a person does outside is typed on its input.
    /// </summary>
    internal sealed class StandInProcess : IDisposable
    {
        private readonly Process process;
        /// <summary>
        /// Printed lines arrive on the process's output thread and are taken by WaitFor on the test
        /// thread, so a blocking queue sits between them.
        /// </summary>
        private readonly BlockingCollection<string> lines = new BlockingCollection<string>();

        public StandInProcess(string name, params (string Key, string Value)[] settings)
        {
            string config = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N") + ".config");
            new XDocument(new XElement("configuration", new XElement("appSettings",
                settings.Select(s => new XElement("add", new XAttribute("key", s.Key), new XAttribute("value", s.Value)))))).Save(config);
            // Input and output are redirected, which is only possible with UseShellExecute off.
            // The config path is quoted in case the temp path has spaces.
            process = Process.Start(new ProcessStartInfo("mono", "standin.exe " + name + " \"" + config + "\"")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            // A null Data marks the end of output and is not queued.
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lines.Add(e.Data); };
            process.BeginOutputReadLine();
            // The constructor blocks until the server says it is listening, so a test never sends
            // to a port that is not yet open.
            WaitFor(name + " listening at");
        }

        /// <summary>
        /// Binding port 0 makes the OS choose a free loopback port. The listener is stopped before
        /// returning, so the server started next can bind the same port.
        /// </summary>
        public static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>The next printed line that contains text.</summary>
        public string WaitFor(string text)
        {
            string line;
            // Each wait allows 30 seconds for the next line. Lines that do not contain the text
            // are taken off the queue and dropped, so a later WaitFor never sees them.
            while (lines.TryTake(out line, 30000))
                if (line.Contains(text))
                    return line;
            throw new TimeoutException("the stand-in printed no line with: " + text);
        }

        public void Type(string line)
        {
            process.StandardInput.WriteLine(line);
        }

        public void Dispose()
        {
            Type("stop");
            if (!process.WaitForExit(10000))
                process.Kill();
        }
    }

    /// <summary>The stand-in servers start from the README's command.</summary>
    [Collection("App")]
    public class StandInStartTests : JobTest
    {
        [Fact]
        public void Smtp_StartedFromTheStart_TakesTheSchoolsMail()
        {
            int port = StandInProcess.FreePort();
            using (var smtp = new StandInProcess("smtp", ("SMTPServer", "127.0.0.1:" + port)))
            {
                // The default mail server is used if there is one, otherwise a new one is built.
                // Its host, port and sender are saved first so that finally can put them back.
                var server = ConfigEmailServerList.GetDefault() ?? new ConfigEmailServer(Sige3AppBase.Database);
                var antes = (server.SMTP, server.Porta, server.DE);
                server.SMTP = "127.0.0.1";
                server.Porta = port;
                server.DE = "secretaria@example.pt";
                // A new server row is inserted and an existing one updated. Either way the rows
                // are pointed at the helper's port before sending.
                if (server.ID == 0) server.Insert(); else server.Update();
                try
                {
                    Assert.True(EmailSend.EmSendNoThread("pai@example.pt;mae@example.pt", "Reunião", "Dia 3", null).Ok);
                    // The two recipients are given separated by ';', and the helper reports them
                    // separated by ', ' in one MAIL line.
                    smtp.WaitFor("MAIL FROM secretaria@example.pt TO pai@example.pt, mae@example.pt");
                }
                finally
                {
                    (server.SMTP, server.Porta, server.DE) = antes;
                    server.Update();
                }
            }
        }

        [Fact]
        public void ProxyPay_StartedFromTheStart_MakesReferencesThatAPersonPays()
        {
            string url = "http://127.0.0.1:" + StandInProcess.FreePort();
            // The helper is configured with the same server address and password that the
            // application is given next, so the API call is accepted.
            using (var proxypay = new StandInProcess("proxypay", ("ServidorMB", url), ("MBPassword", "chave-start"), ("MBEntidade", "20456")))
            {
                JobSetup.Setting("ServidorMB", url);
                JobSetup.Setting("MBPassword", "chave-start");
                // A random document reference makes each run ask for a new payment reference.
                var r = ProxyPayAPI.RegistarPagamento("Cliente", "", "", "", "912345678", "a@b.pt", "K2", 7.5m, new DateTime(2030, 6, 30), "FT S/" + Guid.NewGuid().ToString("N"));
                Assert.True(r.Ok, r.Message);
                string numero = ((ProxyReferenceResponse)r.Dados).reference.number;
                proxypay.WaitFor("POST /references");

                // Paying an unknown reference is reported as nothing unpaid. Paying the issued
                // number with its 7.50 is reported as paid.
                proxypay.Type("pagar 999 1");
                proxypay.WaitFor("nothing unpaid of 1 at 999");
                proxypay.Type("pagar " + numero + " 7.5");
                proxypay.WaitFor("paid " + numero);
            }
        }
    }
}
