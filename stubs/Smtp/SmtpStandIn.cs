// Stand-in for the outside mail server the e-mail sender (Emails/EmailSend over
// System.Net.Mail.SmtpClient) talks to. Own code, written from what that sender needs: a plain
// SMTP server on 127.0.0.1 that greets, answers EHLO/HELO, takes MAIL FROM, RCPT TO and DATA,
// and keeps every message it accepts (envelope and raw content) in memory. It asks for no sign-in.
// On the stand-in start it listens at the setting SMTPServer (host:port) and prints each message.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Stubs.Smtp
{
    /// <summary>One message the server accepted.</summary>
    public class SmtpMessage
    {
        public string From;
        public List<string> To = new List<string>();
        /// <summary>The message as sent after DATA (headers and body), dot-stuffing undone.</summary>
        public string Data;
    }

    [StandIn("smtp")]
    public class SmtpStandIn : IStandIn
    {
        private readonly TcpListener listener;
        private readonly TextWriter log = TextWriter.Null;
        public readonly List<SmtpMessage> Messages = new List<SmtpMessage>();

        /// <summary>Listens on 127.0.0.1 at a free port (Port) and serves each client on its own thread.</summary>
        public SmtpStandIn()
            : this(0)
        {
        }

        /// <summary>The stand-in start's: listens at the port of the setting SMTPServer (127.0.0.1:port).</summary>
        public SmtpStandIn(NameValueCollection settings, TextWriter log)
            : this(int.Parse(StandInSettings.Get(settings, "SMTPServer").Split(':')[1], CultureInfo.InvariantCulture))
        {
            this.log = log;
        }

        private SmtpStandIn(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public string Url
        {
            get { return "127.0.0.1:" + Port; }
        }

        /// <summary>"messages": how many it holds.</summary>
        public string Comando(string linha)
        {
            lock (Messages) return Messages.Count + " message(s)";
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient c = listener.AcceptTcpClient();
                    new Thread(() => Serve(c)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            using (var r = new StreamReader(stream, new UTF8Encoding(false)))
            using (var w = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true })
            {
                w.WriteLine("220 localhost SMTP ready");
                var m = new SmtpMessage();
                string line;
                while ((line = r.ReadLine()) != null)
                {
                    string cmd = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
                    if (cmd == "EHLO") { w.WriteLine("250-localhost"); w.WriteLine("250 8BITMIME"); }
                    else if (cmd == "HELO" || cmd == "NOOP") w.WriteLine("250 OK");
                    else if (cmd == "RSET") { m = new SmtpMessage(); w.WriteLine("250 OK"); }
                    else if (cmd == "MAIL") { m = new SmtpMessage { From = Address(line) }; w.WriteLine("250 OK"); }
                    else if (cmd == "RCPT")
                    {
                        if (m.From == null) { w.WriteLine("503 MAIL first"); continue; }
                        m.To.Add(Address(line));
                        w.WriteLine("250 OK");
                    }
                    else if (cmd == "DATA")
                    {
                        if (m.To.Count == 0) { w.WriteLine("503 RCPT first"); continue; }
                        w.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                        var data = new StringBuilder();
                        while ((line = r.ReadLine()) != null && line != ".")
                            data.Append(line.StartsWith(".") ? line.Substring(1) : line).Append("\r\n");
                        m.Data = data.ToString();
                        lock (Messages) Messages.Add(m);
                        log.WriteLine("MAIL FROM " + m.From + " TO " + string.Join(", ", m.To) + "\r\n" + m.Data);
                        m = new SmtpMessage();
                        w.WriteLine("250 OK queued");
                    }
                    else if (cmd == "QUIT") { w.WriteLine("221 Bye"); return; }
                    else w.WriteLine("502 Command not implemented");
                }
            }
        }

        /// <summary>The address between the angle brackets of "MAIL FROM:&lt;a@b&gt;" / "RCPT TO:&lt;a@b&gt;".</summary>
        private static string Address(string line)
        {
            int a = line.IndexOf('<'), b = line.IndexOf('>', a + 1);
            return a >= 0 && b > a ? line.Substring(a + 1, b - a - 1) : line.Substring(line.IndexOf(':') + 1).Trim();
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}
