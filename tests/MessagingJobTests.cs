/*
 * Tests the messaging business layer against the shared application database. Helpers build a
 * pupil who has SMS turned on and a lesson today, attach that pupil to a new agenda and template,
 * run the agenda, and read back the SMS rows it produced. Other tests cover who may send which
 * message types, sending e-mail through a local SMTP listener, e-mail alert lookup, class messages
 * and the SMS outbox. The xUnit "App" collection runs these tests one at a time, and rows stay in
 * the database between them. Names with a tick suffix keep each test's rows apart.
 */
using System.Threading;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.BusinessLayer.Config;
using QuabeLor.Business.Disciplinas;
using QuabeLor.Business.Mensagens2;
using QuabeLor.Business.NotasFaltas;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.SMSAgendas;
using QuabeLor.Business.SMSProcessamentos;
using QuabeLor.Business.Turmas;
using QuabeLor.Business.SMSMensagemTipos;
using QuabeLor.Business.SMSs;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Horarios;
using QuabeLor.Business.UtilizadoresConjuntos;
using QuabeLor.Data.Sige3;
using QuabeLor.Emails;
using Stubs.Smtp;

namespace QuabeLor.Tests
{
    /// <summary>
    /// Messaging: scheduled notifications, message permissions, e-mail and e-mail alerts.
    /// </summary>
    [Collection("App")]
    public class MessagingJobTests
    {
        /// <summary>
        /// Every helper and test goes through this one database, so rows written by earlier tests
        /// remain visible to later ones.
        /// </summary>
        private static Sige3Database Db
        {
            get { return Sige3AppBase.Database; }
        }

        /// <summary>A pupil with SMS on, in a class (of that grade) that has lessons all day today.</summary>
        private static Utilizador NewPupil(long refAno = 0)
        {
            // The tick count is appended to the pupil, class and subject names so that each call
            // makes distinct rows.
            string k = DateTime.UtcNow.Ticks.ToString();
            // A new database registers its default school year at the first read, which still gives 0.
            long ano = Sige3AppBase.AnoLectivoID == 0 ? Sige3AppBase.AnoLectivoID : Sige3AppBase.AnoLectivoID;
            // Tests compare the Numero of sent SMS rows with this phone number.
            var ut = new Utilizador(Db) { Nome = "Ana " + k, Tipo = UtilizadorTipos.aluno, SMSActivo = true, Telemovel = "910000000" };
            ut.InsertRow();
            var t = new Turma(Db) { Nome = "A" + k, refAno = refAno, refAnoLectivo = ano };
            t.InsertRow();
            new TurmaUtilizador(Db) { refTurma = t.ID, refUtilizador = ut.ID }.Insert();
            var d = new Disciplina(Db) { Nome = "Mat" + k };
            d.Insert();
            // The weekday comes from Sige3AppBase.Now so the lesson falls on today. The date part
            // is fixed and 00:00–23:59 spans the whole day, so the pupil has a lesson whatever
            // hour the test runs.
            new Horario(Db) { refTurma = t.ID, refDisciplina = d.ID, DiaDaSemanaAsInt = (int)Sige3AppBase.Now.DayOfWeek, Inicio = new DateTime(1800, 1, 1, 0, 0, 0), Fim = new DateTime(1800, 1, 1, 23, 59, 0) }.Insert();
            return ut;
        }

        /// <summary>A new agenda for a template of that type, sent to the pupil's group.</summary>
        private static SMSAgenda NewAgenda(TipoSMS tipo, string texto, out Utilizador ut)
        {
            // Each agenda gets its own new pupil, who becomes the only member of the agenda's
            // recipient group below.
            ut = NewPupil();
            var tp = new SMSMensagemTipo(Db) { Nome = "T" + ut.Nome, Tipo = tipo, Texto = texto, Assunto = "Aviso" };
            tp.Insert();
            var ag = new SMSAgenda(Db) { SMSMensagemTipo = tp, Hora = new DateTime(1800, 1, 1), NotificacaoTipo = QuabeLor.Business.SMS.NotificacaoTipo.SMS };
            ag.Insert();
            new UtilizadoresConjunto(Db) { refSMSAgenda = ag.ID, refUtilizador = ut.ID }.Insert();
            // The agenda is read back by ID so the returned object is loaded from the database,
            // including its UtilizadoresConjuntos, which the lunch test reads.
            return SMSAgenda.GetByID(ag.ID);
        }

        /// <summary>Runs the agenda as a workstation of its own would (the access tags read its location).</summary>
        private static void Processar(SMSAgenda ag)
        {
            // Processing reads the current workstation from this thread data slot, so a new Posto
            // is placed there first. The finally block clears it so later code on the same thread
            // does not find it.
            Thread.SetData(ConfigParam.DataStoreSlot, new Posto(Db));
            try
            {
                // The test fails here if processing reports a result that is not Ok.
                Assert.True(ag.Processar().Ok);
            }
            finally
            {
                Thread.SetData(ConfigParam.DataStoreSlot, null);
            }
        }

        /// <summary>
        /// Collects the SMS rows the agenda produced for the current date.
        /// </summary>
        private static SMS[] Sent(SMSAgenda ag)
        {
            var l = new SMSList(Db);
            l.SelectByAgenda(ag.ID, DateTime.Now);
            return l.ToArray();
        }

        [Fact]
        public void SMSAgenda_Processar_EntradaOncePerDayWithTags()
        {
            Utilizador ut;
            // The [Tag NOME] tag is replaced by the pupil's name, as the assertion on the text
            // checks.
            var ag = NewAgenda(TipoSMS.Entrada, "[Tag NOME] ainda não entrou", out ut);
            Processar(ag);
            // The second run uses a freshly loaded agenda, yet only one SMS results. An Entrada
            // agenda sends once per day, and JaProcessouHoje then reports true.
            Processar(SMSAgenda.GetByID(ag.ID));
            var s = Sent(ag);
            Assert.Single(s);
            Assert.Equal((ut.UtilizadorID, ut.Nome + " ainda não entrou", "910000000"), (s[0].refUtilizador, s[0].Text, s[0].Numero));
            Assert.True(ag.JaProcessouHoje());
        }

        [Fact]
        public void SMSAgenda_Processar_AlmocoOnlyForBookedMealNotConsumed()
        {
            Utilizador booked, eaten, none;
            var ag = NewAgenda(TipoSMS.Almoco, "[Tag NOME] não almoçou", out booked);
            // These two Aviso agendas only serve to create the pupils eaten and none. Their pupils
            // are then added to the lunch agenda's group.
            var outros = new[] { NewAgenda(TipoSMS.Aviso, "", out eaten), NewAgenda(TipoSMS.Aviso, "", out none) };
            foreach (var o in outros)
                new UtilizadoresConjunto(Db) { refSMSAgenda = ag.ID, refUtilizador = o.UtilizadoresConjuntos[0].refUtilizador }.Insert();
            // booked has a meal booked but not eaten, eaten has one booked and eaten, and none has
            // no meal row. Only booked should receive the message.
            new Refeicao(Db) { refUtilizador = booked.ID, DataRefeicao = DateTime.Now, RefeicoesMarcadas = 1 }.Insert();
            new Refeicao(Db) { refUtilizador = eaten.ID, DataRefeicao = DateTime.Now, RefeicoesMarcadas = 1, RefeicoesConsumidas = 1 }.Insert();

            Processar(SMSAgenda.GetByID(ag.ID));
            var s = Sent(ag);
            Assert.Equal(new[] { booked.ID + ":" + booked.Nome + " não almoçou" }, s.Select(x => x.refUtilizador + ":" + x.Text));
        }
    
        [Fact]
        public void GetTiposPossiveisEnviar_UnionOfClassGradeAndUserRules()
        {
            var ano = new Ano(Db) { Nome = "9" + DateTime.UtcNow.Ticks };
            ano.Insert();
            var ut = NewPupil(ano.ID);
            // regra inserts a rule with the flags Comunicado, Informativa, Mensagem and Pergunta,
            // and returns what Insert returns as the rule's ID.
            Func<bool, bool, bool, bool, long> regra = (c, i, m, p) =>
            {
                var r = new MensagemRegraEnvio(Db) { Nome = "R", Comunicado = c, Informativa = i, Mensagem = m, Pergunta = p };
                return r.Insert();
            };
            // The four senders match by class, by grade name, by this user and by a different user
            // ID. The expected union is Pergunta, Comunicado, Informativa. Pergunta appears once
            // even though two rules give it, and Mensagem is left out because its rule names
            // another user.
            new MensagemRegraEnvioRemetente(Db) { refMensagemRegraEnvio = regra(false, false, false, true), refTurma = ut.Turma.ID }.Insert();
            // refAno is matched by the grade's name, not by its ID.
            new MensagemRegraEnvioRemetente(Db) { refMensagemRegraEnvio = regra(true, false, false, true), refAno = ano.Nome }.Insert();
            new MensagemRegraEnvioRemetente(Db) { refMensagemRegraEnvio = regra(false, true, false, false), refUtente = ut.ID }.Insert();
            new MensagemRegraEnvioRemetente(Db) { refMensagemRegraEnvio = regra(false, false, true, false), refUtente = ut.ID + 1000000 }.Insert();

            var tipos = MensagemRegraEnvioRemetenteList.GetTiposPossiveisEnviar(Db, ut);
            Assert.Equal(new[] { MensagemTipos.Pergunta, MensagemTipos.Comunicado, MensagemTipos.Informativa }, tipos.ToArray());
        }
    
        [Fact]
        public void EmSendNoThread_SendsThroughTheDefaultServer()
        {
            using (var smtp = new SmtpStandIn())
            {
                // The first server row is the default one: point it at the stand-in.
                var server = ConfigEmailServerList.GetDefault() ?? new ConfigEmailServer(Db);
                // The default server row is shared, so its fields are saved here and restored in
                // the finally block.
                var antes = (server.SMTP, server.Porta, server.DE, server.Utilizador);
                server.SMTP = "127.0.0.1";
                server.Porta = smtp.Port;
                server.DE = "escola@example.pt";
                server.Utilizador = "escola";
                // An ID of 0 means no default row existed, so one is inserted.
                if (server.ID == 0) server.Insert(); else server.Update();
                try
                {
                    // The addresses are separated by semicolons, and the SMTP envelope receives
                    // them as two separate recipients.
                    var r = EmailSend.EmSendNoThread("pai@example.pt;mae@example.pt", "Faltas", "Linha 1\nLinha 2", null);

                    Assert.True(r.Ok, r.Message);
                    var m = smtp.Messages.Single();
                    Assert.Equal(("escola@example.pt", "pai@example.pt,mae@example.pt"), (m.From, string.Join(",", m.To)));
                    Assert.Contains("Subject: Faltas", m.Data);
                    // EmailSend.PORT holds the port that was used for the send.
                    Assert.Equal(smtp.Port, EmailSend.PORT);
                    // A list ending with a separator, or with two together, still reaches each address.
                    Assert.True(EmailSend.EmSendNoThread("pai@example.pt;;mae@example.pt;", "Faltas", "", null).Ok);
                    // Empty entries between or after the separators are dropped.
                    Assert.Equal("pai@example.pt,mae@example.pt", string.Join(",", smtp.Messages.Last().To));
                }
                finally
                {
                    (server.SMTP, server.Porta, server.DE, server.Utilizador) = antes;
                    server.Update();
                }
            }
        }

        [Fact]
        public void EmailAlerta_GetLastAlertaIsTheLatestOfThatAddressAndType()
        {
            string email = DateTime.UtcNow.Ticks + "@example.pt";
            var dia = new DateTime(2024, 5, 6, 10, 0, 0);
            // A freshly made address has no alert yet, so the lookup returns null.
            Assert.Null(EmailAlertaList.GetLastAlerta(email, (int)EmailAlertaTipos.Terminais_offline));
            // Alerts are registered out of order: +2h, then +0h of the same type, then +5h of
            // another type. The result must be +2h, which is neither the last one inserted nor the
            // latest overall.
            EmailAlerta.Registar(email, dia.AddHours(2), EmailAlertaTipos.Terminais_offline);
            EmailAlerta.Registar(email, dia, EmailAlertaTipos.Terminais_offline);
            EmailAlerta.Registar(email, dia.AddHours(5), EmailAlertaTipos.Documentos_Pendentes);

            Assert.Equal(dia.AddHours(2), EmailAlertaList.GetLastAlerta(email, (int)EmailAlertaTipos.Terminais_offline).Data);
        }

        [Fact]
        public void MensagemOrigem_Enviar_GivesEachLiveMemberOfTheClassItsCopy()
        {
            // saiu is added to the class and then removed, so only a and b are current members.
            Utilizador a = NewPupil(), b = NewPupil(), saiu = NewPupil();
            Turma turma = a.Turma;
            // b is added to a's class, on top of the class that NewPupil already gave b.
            new TurmaUtilizador(Db) { refTurma = turma.ID, refUtilizador = b.ID }.Insert();
            var antiga = new TurmaUtilizador(Db) { refTurma = turma.ID, refUtilizador = saiu.ID };
            antiga.Insert();
            antiga.Delete();
            var m = new MensagemOrigem(Db) { Assunto = "Visita de estudo", Text = "Sexta-feira às 9h", refRemetente = a.ID, DataEnvio = DateTime.Now };

            // The class is reloaded by ID so its membership is read from the database.
            Assert.True(m.Enviar(Turma.GetByID(Db, turma.ID)));

            var destinos = new MensagemDestinoList(Db);
            destinos.SelectByrefMensagemOrigem(m.ID);
            // Both sides are sorted, so the order of the rows does not matter.
            Assert.Equal(new[] { a.ID, b.ID }.OrderBy(x => x), destinos.Select(d => d.refDestinatario).OrderBy(x => x));
            // No receiver: nothing is sent or saved.
            var nada = new MensagemOrigem(Db) { Assunto = "Nada" };
            Assert.False(nada.Enviar((Utilizador)null));
            // An ID that is still 0 shows that no row was saved.
            Assert.Equal(0, nada.ID);
        }

        [Fact]
        public void SMS_Send_KeepsApprovedMessagesInTheOutboxUntilSent()
        {
            Utilizador a = NewPupil(), b = NewPupil();
            // run creates a processing run over a new Aviso template, with or without requiring
            // approval.
            Func<bool, SMSProcessamento> run = aprovar =>
            {
                var tp = new SMSMensagemTipo(Db) { Nome = "T" + a.Nome, Tipo = TipoSMS.Aviso, Texto = "", Assunto = "Aviso", RequerAprovacao = aprovar };
                tp.Insert();
                var p = new SMSProcessamento(Db) { SMSMensagemTipo = tp, Data = DateTime.Now };
                p.Insert();
                return SMSProcessamento.GetByID(p.ID);
            };
            SMSProcessamento livre = run(false), aprovacao = run(true);
            SMS.Send(livre, a, "Aviso", "Reunião amanhã", QuabeLor.Business.SMS.NotificacaoTipo.SMS);
            SMS.Send(livre, b, "Aviso", "Reunião amanhã", QuabeLor.Business.SMS.NotificacaoTipo.SMS);
            // A template that needs approval keeps its messages out of the outbox.
            SMS.Send(aprovacao, a, "Aviso", "Por aprovar", QuabeLor.Business.SMS.NotificacaoTipo.SMS);

            // The outbox is filtered to these two pupils because the shared database can hold
            // other unsent rows.
            Func<SMS[]> saida = () => SMSList.GetUnsent().Where(x => x.refUtilizador == a.ID || x.refUtilizador == b.ID).ToArray();
            Assert.Equal(new[] { (a.ID, "910000000", "Reunião amanhã"), (b.ID, "910000000", "Reunião amanhã") }, saida().Select(x => (x.refUtilizador, x.Numero, x.Text)));

            // Once the first message, a's, is marked sent and updated, only b's message remains in
            // the outbox.
            SMS enviada = saida()[0];
            enviada.Enviada = true;
            enviada.DataEnvio = DateTime.Now;
            Assert.True(enviada.Update());
            Assert.Equal(new[] { b.ID }, saida().Select(x => x.refUtilizador));
        }
    }
}
