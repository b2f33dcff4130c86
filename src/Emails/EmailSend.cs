/*
 * Sends one email through SMTP, using server settings held in static fields that every instance
 * shares. An instance holds the recipients, subject, body and optional file attachments.
 * EmSendNoThread builds an instance and sends it on the calling thread. Before each send, SendM
 * copies the first ConfigEmailServer row into the statics, builds a plain-text body with an HTML
 * alternate view, and then creates a new SmtpClient and sends under a shared lock. Errors come
 * back as a Result instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Linq;
using QuabeLor.Strings;
using System.Text;
using QuabeLor.Business;
using System.Net;

namespace QuabeLor.Emails {
    public class EmailSend {
        const System.Security.Authentication.SslProtocols _Tls12 = System.Security.Authentication.SslProtocols.Tls12;
        /// <summary>
        /// Used inside the send lock when MioApplication.Params.MailTLS12 is set. It replaces the
        /// process-wide ServicePointManager.SecurityProtocol, which affects every later connection
        /// in the process.
        /// </summary>
        const SecurityProtocolType Tls12 = SecurityProtocolType.Tls12;

        /// <summary>
        /// These defaults apply only until SetByServer runs. Once a server row exists, its values
        /// replace them and stay in place for every later send in the process.
        /// </summary>
        public static string _smtp = "mail.mailhost.example";
        public static string _from = "no-reply@sender.example";
        public static string _user = "SMTP_USER";
        public static string _pass = "SMTP_PASSWORD";
        public static int _port = 25;
        public static bool _ActivarSSL;
        public static bool _SendConfirm;
        public static bool _SendEntregue;
        /// <summary>
        /// These are set once by the constructors. _anexos stays null with the three-argument
        /// constructor, and SendM then adds no attachments.
        /// </summary>
        string _to;
        string _assunto;
        string _mensagem;
        List<Anexos> _anexos;
        /// <summary>
        /// A single lock shared by all instances. It makes the protocol change and the SMTP send
        /// happen one at a time across threads.
        /// </summary>
        public static object sendobj = new object();
        public static string SMTP {
            get { return _smtp; }
            set { _smtp = value; }
        }
        public static string FROM {
            get { return _from; }
            set { _from = value; }
        }
        public static string User {
            get { return _user; }
            set { _user = value; }
        }
        public static string PASS {
            get { return _pass; }
            set { _pass = value; }
        }
        public static int PORT {
            get { return _port; }
            set { _port = value; }
        }
        public static bool ActivarSSL {
            get { return _ActivarSSL; }
            set { _ActivarSSL = value; }
        }
        public static bool SendConfirm {
            get { return _SendConfirm; }
            set { _SendConfirm = value; }
        }
        public static bool SendEntregue {
            get { return _SendEntregue; }
            set { _SendEntregue = value; }
        }
        public EmailSend(string to, string assunto, string mensagem, List<Anexos> anexos)
            : this(to, assunto, mensagem) {
            _anexos = anexos;
        }
        public EmailSend(string to, string assunto, string mensagem) {
            _to = to;
            _assunto = assunto;
            _mensagem = mensagem;
        }
        //enviar email sem thread
        public static Result EmSendNoThread(string to, string assunto, string mensagem, List<Anexos> anexos) {
            // Any exception, whether from building the instance or from sending, becomes
            // Result.Error. The inner exception is reported when there is one.
            try {
                EmailSend email = new EmailSend(to, assunto, mensagem, anexos);
                return email.SendM();
            }
            catch (Exception ex) {
                return Result.Error(ex?.InnerException ?? ex);
            }
        }
        /// <summary>
        /// Takes the instance as a plain object, sends it and discards the Result.
        /// </summary>
        private void SendEmail(object m) {
            EmailSend mail = m as EmailSend;
            mail.SendM();
        }
        private Result SendM() {
            // The plain-text body is taken before line breaks become <br>, so it keeps the
            // original line breaks.
            string plainText = HtmlRemoval.StripTagsRegexCompiled(_mensagem);
            // The two-character pairs are replaced before the single characters, so "a\r\nb"
            // becomes "a<br>b" with one break, not two.
            _mensagem = _mensagem.Replace("\r\n", "<br>");
            _mensagem = _mensagem.Replace("\n\r", "<br>");
            _mensagem = _mensagem.Replace("\n", "<br>");
            _mensagem = _mensagem.Replace("\r", "<br>");

            string message = "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//PT\">";
            message += "<HTML><HEAD><META http-equiv=Content-Type content=\"text/html; charset=utf-8\">";
            message += "</HEAD><BODY>" + _mensagem + "</BODY></HTML>";
            // This check runs after the HTML has been built. The error text is built from two
            // resource strings.
            if (_to.Length == 0)
                return Result.Error(MioResources.Erro + ": " + MioResources.Destinatario);
            string[] liMailTo;
            // Semicolons take priority over commas. With neither, the whole string is one
            // recipient. Blank entries (a separator at the end, or two together) are dropped.
            if (_to.Contains(";"))
                liMailTo = _to.Split(';');
            else if (_to.Contains(","))
                liMailTo = _to.Split(',');
            else
                liMailTo = new string[] { _to };
            // Kept entries are not trimmed, so "a@x, b@x" keeps " b@x" with its leading space.
            liMailTo = liMailTo.Where(a => a.Trim().Length > 0).ToArray();
            // The row is read on every send. Its values stay in the statics afterwards, so
            // later sends use them too. Read before the message is built, so its sender is the row's.
            var server = ConfigEmailServerList.GetDefault();
            if (server != null)
                SetByServer(server);
            // The first recipient goes into the constructor and the rest are added in the loop.
            // The constructor's body is the plain text, and IsBodyHtml false keeps it as
            // text/plain; the HTML goes in as an alternate view.
            MailMessage mail = new MailMessage(FROM, liMailTo[0], _assunto, plainText);
            try {
                for (int i = 1; i < liMailTo.Length; i++) {
                    mail.To.Add(liMailTo[i]);
                }
                mail.IsBodyHtml = false;
                // Replies go to the same address the message is sent from.
                mail.ReplyTo = new System.Net.Mail.MailAddress(FROM);
                AlternateView htmlView = AlternateView.CreateAlternateViewFromString(message, Encoding.UTF8, "text/html");
                mail.AlternateViews.Add(htmlView);
                if (_anexos != null) {
                    for (int i = 0; i < _anexos.Count; i++) {
                        // Nome is opened as a file path, and Tipo becomes the attachment's media
                        // type.
                        mail.Attachments.Add(new Attachment(_anexos[i].Nome, _anexos[i].Tipo));
                    }
                }
                // Asks the recipient's mail client to send a read receipt to the sender.
                if (SendConfirm)
                    mail.Headers.Add("Disposition-Notification-To", FROM);
                // Requests delivery status notices for success, failure and delay. These depend on
                // the SMTP server supporting them.
                if (SendEntregue)
                    mail.DeliveryNotificationOptions = DeliveryNotificationOptions.OnSuccess | DeliveryNotificationOptions.OnFailure | DeliveryNotificationOptions.Delay;
                // Because the protocol setting is process-wide, it is changed under the same lock
                // as the send. A new client is built for each send from the static settings
                // current at that moment.
                lock (sendobj) {
                    if (MioApplication.Params.MailTLS12)
                        ServicePointManager.SecurityProtocol = Tls12;
                    System.Net.Mail.SmtpClient SMTPServer = new System.Net.Mail.SmtpClient(SMTP, PORT);
                    SMTPServer.EnableSsl = ActivarSSL;
                    SMTPServer.UseDefaultCredentials = false;
                    SMTPServer.Credentials = new NetworkCredential(User, PASS);
                    SMTPServer.Send(mail);
                }
                // Disposing the attachments releases the files they opened. The finally block
                // disposes them again on the error path.
                mail.Attachments.Dispose();
                return Result.NewOk();
            }
            catch (Exception ex) {
                return Result.Error(ex?.InnerException ?? ex);
            }
            finally {
                if (mail.Attachments != null)
                    mail.Attachments.Dispose();
            }
        }

        /// <summary>
        /// Copies every setting from the row into the statics. SendM calls this before each send
        /// whenever a server row exists, so settings made through the properties only last while
        /// the table is empty.
        /// </summary>
        public static void SetByServer(ConfigEmailServer s) {
            SMTP = s.SMTP;
            FROM = s.DE;
            User = s.Utilizador;
            PASS = s.Password;
            PORT = s.Porta;
            ActivarSSL = s.ActivarSSL;
            SendConfirm = s.SendConfirm;
            SendEntregue = s.SendEntregue;
        }
    }
}
