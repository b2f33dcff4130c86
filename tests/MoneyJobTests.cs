/*
 * Checks each operation that moves money on a user's account against the balances it leaves
 * behind. Each test builds its own user, plans and settings and then reads the balances back
 * through the two Saldo helpers. On these plans a user's credit shows as a negative balance, and
 * the till or target plan holds the matching positive amount. The constructor names the operator,
 * the till and the negative-values setting, and a series for each document type the jobs emit.
 * These must exist before any job runs.
 */
using QuabeLor.Business;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Business.Hardware.Money;
using QuabeLor.Business.Planos;
using QuabeLor.Business.Pontos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Tests
{
    /// <summary>
    /// Jobs that move money on a user's account: top-ups (at the desk, by MB, at the cash kiosk, replayed
    /// offline), refunds, regularisations, points conversion and the automatic cash close. Each runs at this
    /// workstation with its till (PlanoCaixa) and the other settings it needs set for the workstation only.
    /// </summary>
    [Collection("App")]
    public class MoneyJobTests : JobTest
    {
        /// <summary>
        /// The workstation and till are created once per test instance. Every test in this class
        /// reads the same till through the PlanoCaixa setting.
        /// </summary>
        private readonly Posto posto = Station();
        private readonly Plano caixa = NewPlano("Caixa");

        /// <summary>
        /// xUnit builds a new instance for each test, so the operator, settings and four series are
        /// set again before every test. Reembolso and TransferenciaInternaContas both use the
        /// OperacoesDiversas document type.
        /// </summary>
        public MoneyJobTests()
        {
            Operador();
            // Journal entries (regularisation, points, till transfers) carry negative account lines.
            Setting("PlanoCaixa", caixa.ID.ToString());
            Setting("PermiteValorNegativoProduto", "1");
            Serie(TipoConfiguracaoSerie.Carregamento, TiposDocumento.Carregamento);
            Serie(TipoConfiguracaoSerie.Devolucoes, TiposDocumento.CarregamentoExtorno);
            Serie(TipoConfiguracaoSerie.Reembolso, TiposDocumento.OperacoesDiversas);
            Serie(TipoConfiguracaoSerie.TransferenciaInternaContas, TiposDocumento.OperacoesDiversas);
        }

        /// <summary>
        /// Both overloads load the user or plan again by ID, so the balance comes from a new object
        /// and not from an instance the test already holds.
        /// </summary>
        private static decimal Saldo(Utilizador ut) { return Utilizador.GetByID(ut.ID).Conta.GetSaldo(); }
        private static decimal Saldo(Plano p) { return Plano.GetByID(Db, p.ID).GetSaldo(); }

        /// <summary>
        /// Looks for a payment mode of the wanted type among those filtered by workstation. If none
        /// is found, it inserts one named and coded after the enum value and asserts that the
        /// insert succeeded. Either way the caller gets a mode of that type.
        /// </summary>
        private static ModoPagamento Modo(ModoPagamentoTipos tipo)
        {
            var m = ModoPagamentoList.GetAllFilterPosto().Find(p => p.TipoEnum == tipo);
            if (m == null)
                Assert.True((m = new ModoPagamento(Db) { Nome = tipo.ToString(), Codigo = tipo.ToString(), TipoEnum = tipo }).Insert() > 0);
            return m;
        }

        [Fact]
        public void Carregamento_TopsUpTheAccount_RetornarSaldoGivesItBack_RegularizarWritesOffADebt()
        {
            var ut = NewUser();
            // A new user has nothing to give back, so RetornarSaldo reports SaldoZero and no
            // movement is written.
            Assert.Equal(RetornarSaldoResult.Results.SaldoZero, ut.Conta.RetornarSaldo(true).Result);
            var r = ut.Conta.Carregamento(true, 15m, null);
            Assert.True(r.IsOk, r.Message);
            // A 15.00 top-up leaves the user at -15 (credit) and puts +15 in the till. The
            // returned document belongs to the user and totals 15.00 including tax.
            Assert.Equal((-15m, 15m), (Saldo(ut), Saldo(caixa)));
            Assert.Equal((ut.ID, 15m), (r.Value.refUtilizador, r.Value.Totais.TotalComIva));

            // The user is read again before the refund so that its account reflects the top-up
            // just written.
            var d = Utilizador.GetByID(ut.ID).Conta.RetornarSaldo(true);
            Assert.Equal(RetornarSaldoResult.Results.Ok, d.Result);
            Assert.Equal((0m, 0m), (Saldo(ut), Saldo(caixa)));
            // The refund is a document of its own, not an edit of the top-up. It brings both the
            // user and the till back to 0.
            Assert.NotEqual(r.Value.ID, d.Documento.ID);

            // A positive balance of 4.00 on the user's plan stands for a debt. Regularizar moves
            // it to the plan named by ContaRegularizacaoCredito, so that setting has to be in
            // place before the call.
            JobSetup.Saldo(ut.Conta.Plano, 4m);                // then 4.00 spent on credit, written off
            var regularizacao = NewPlano("Regularização");
            Setting("ContaRegularizacaoCredito", regularizacao.ID.ToString());
            Assert.Equal(RetornarSaldoResult.Results.Ok, Utilizador.GetByID(ut.ID).Conta.Regularizar(4m).Result);
            Assert.Equal((0m, 4m), (Saldo(ut), Saldo(regularizacao)));
        }

        [Fact]
        public void CarregamentoMB_IsPaidByTheMBModeIntoItsTill()
        {
            // MB top-ups go to the till named by CaixaMB, not to PlanoCaixa. That is why the main
            // till is still expected to be 0 afterwards.
            Plano caixaMB = NewPlano("Caixa MB");
            Setting("CaixaMB", caixaMB.ID.ToString());
            var mb = Modo(ModoPagamentoTipos.MB);
            var ut = NewUser();
            // The series is looked up for the Carregamento document type at the current time. The
            // first call below passes null in its place to show it is required.
            var serie = QuabeLor.Business.MioApplication.SIGE.Params.Serie.GetSerie(Sige3AppBase.Now, TipoConfiguracaoSerie.Carregamento, null);
            Assert.Null(ut.Conta.CarregamentoMB(true, 20m, Sige3AppBase.Now, null));      // no series given
            var doc = ut.Conta.CarregamentoMB(true, 20m, Sige3AppBase.Now, serie);
            Assert.True(doc.ID > 0);
            Assert.Equal((-20m, 20m, 0m), (Saldo(ut), Saldo(caixaMB), Saldo(caixa)));
            // The stored document has exactly one payment row, and it uses the MB mode found or
            // created above.
            Assert.Equal(mb.ID, Documento.GetByID(Db, doc.ID).Pagamentos.Single().refModoPagamento);
        }

        [Fact]
        public void PontosConverter_CreditsThePointsValueAndSpendsThePoints()
        {
            var ut = NewUser();
            // 40 points are inserted for the user before any conversion factor is set in this
            // test. At that point Converter reports FactorConversaoZero and converts nothing.
            var pontos = new PontosUtilizador(Db) { refUtilizador = ut.ID, Pontos = 40, Descricao = "Compras", Data = Sige3AppBase.Now };
            Assert.True(pontos.Insert() > 0);
            Assert.Equal(QuabeLor.Sige3.Users.Pontos.ConverterResult.Results.FactorConversaoZero, pontos.Converter(true).Result);
            var planoPontos = NewPlano("Pontos");
            Setting("FactorPontos", "0.05");
            Setting("PlanoPontosUtilizadores", planoPontos.ID.ToString());
            // With FactorPontos 0.05, the 40 points are worth 40 × 0.05 = 2.00. That amount is
            // credited to the user (-2) against the points plan (+2).
            var r = pontos.Converter(true);
            Assert.True(r.IsOk(), r.Result.ToString());
            Assert.Equal((-2m, 2m), (Saldo(ut), Saldo(planoPontos)));
            var lista = new PontosUtilizadorList(Db);
            lista.SelectByUtilizador(ut);
            // After conversion the user's point rows add up to 0, so the same points cannot be
            // converted twice.
            Assert.Equal(0, lista.Sum(p => p.Pontos));
        }

        [Fact]
        public void MoneySession_TheMoneyPutInIsToppedUpWhenItCloses()
        {
            Modo(ModoPagamentoTipos.Numerario);
            var ut = NewUser();
            // A session with no money events has nothing to top up. EmitirDoc succeeds with a null
            // document even with no till given, and it still closes the session.
            var vazia = MoneySession.Create(ut, null);
            var r0 = vazia.EmitirDoc(ut.Conta, null, posto, null, Sige3AppBase.Now);
            Assert.True(r0.IsOk && r0.Value == null);                     // nothing put in: closed, no document
            Assert.Equal(MoneySession.States.Closed, MoneySessionList.GetByUser(ut).Single(s => s.ID == vazia.ID).State);

            var sessao = MoneySession.Create(ut, null);
            MoneySession.AddNoteEvent(sessao.ID, "Nota", 10m);
            MoneySession.AddCoinEvent(sessao.ID, "Moeda", 2m);
            sessao.RefreshEventos();
            // Diferenca is the money put in and not yet turned into a document: a 10.00 note plus
            // a 2.00 coin gives 12.00.
            Assert.Equal(12m, sessao.Diferenca);
            // The 12.00 becomes a top-up into the till. The session is then closed and points to
            // that document through refDocumento.
            var r = sessao.EmitirDoc(ut.Conta, null, posto, caixa, Sige3AppBase.Now);
            Assert.True(r.IsOk, r.Message);
            Assert.Equal((-12m, 12m), (Saldo(ut), Saldo(caixa)));
            sessao.RefreshEventos();
            Assert.Equal(0m, sessao.Diferenca);                           // the document's event takes the money out again
            var lida = MoneySessionList.GetByUser(ut).Single(s => s.ID == sessao.ID);
            Assert.Equal((MoneySession.States.Closed, r.Value.ID), (lida.State, lida.refDocumento));
        }

        [Fact]
        public void MoneySession_OfflineMoneyIsReplayedIntoATopUp()
        {
            Modo(ModoPagamentoTipos.Numerario);
            var ut = NewUser();
            // The offline flag is static application state. It is reset in the finally block so
            // that later tests in the shared App collection run online.
            Sige3AppBase.FuncionaOffline = true;
            try
            {
                var sessao = MoneySession.Create(ut, null);
                MoneySession.AddNoteEvent(sessao.ID, "Nota", 5m);
                MoneySession.AddNoteEvent(sessao.ID, "Nota", 20m);
                Assert.Equal(25m, sessao.Diferenca);                      // read from the pending lines
                Assert.Equal(0m, Saldo(ut));
                // ProcessarCarregamentos replays the pending lines (5 + 20 = 25) into a top-up. It
                // leaves the user at -25, the till at +25, and the session closed.
                var r = Sige3AppBase.ProcessarCarregamentos();
                Assert.True(r.IsOk, r.Message);
                Assert.Equal((-25m, 25m), (Saldo(ut), Saldo(caixa)));
                Assert.Null(Sige3AppBase.LerCarregamento());             // the pending lines are gone
                Assert.Equal(MoneySession.States.Closed, MoneySessionList.GetByUser(ut).Single().State);
            }
            finally
            {
                Sige3AppBase.FuncionaOffline = false;
            }
        }

        [Fact]
        public void FecharCaixaAuto_ClosesTheWorkstationsTillForItsBalance()
        {
            Plano cofre = NewPlano("Cofre");
            // The till gets 12.50 before the call that fails. The later check that the safe ends
            // with exactly 12.50 shows the failed call moved nothing.
            JobSetup.Saldo(caixa, 12.5m);
            Setting("PlanoCaixa", "0");
            // PlanoCaixa set to "0" names no till, so the automatic close returns false.
            Assert.False(posto.FecharCaixaAuto(Sige3AppBase.Now));   // names no till
            Setting("PlanoCaixa", caixa.ID.ToString());
            Setting("FechoCaixaConta", cofre.ID.ToString());
            Assert.True(posto.FecharCaixaAuto(Sige3AppBase.Now));
            var fecho = QuabeLor.Business.Documentos.FechosCaixa.FechoCaixaList.SelectLastByPlanoTipo(Db, caixa, QuabeLor.Business.Documentos.FechosCaixa.FechoCaixaTipos.FechoCaixa);
            // The close record carries the till's whole balance and the workstation that closed
            // it. The till ends at 0 and the FechoCaixaConta plan receives the 12.50.
            Assert.Equal((12.5m, posto.ID), (fecho.Valor, fecho.refPosto));
            Assert.Equal((0m, 12.5m), (Saldo(caixa), Saldo(cofre)));
        }

        [Fact]
        public void Posto_AWorkstationWhoseTillSettingIsEmptyCanBeDeleted()
        {
            // A second workstation with a unique name and address, separate from the one the other
            // tests use.
            var outro = new Posto(Db) { Nome = Uniq("Posto"), Descricao = "teste", IP = Ip() };
            Assert.True(outro.Insert() > 0, outro.ErrorMsg());
            // The PlanoCaixa setting is saved for this workstation with an empty value, and its
            // deletion is handed to Undo. CanDelete must still accept the workstation while that
            // setting row exists.
            var planoCaixa = QuabeLor.BusinessLayer.Config.ConfigParam.Save(null, outro, "PlanoCaixa", "", false);
            Undo(() => planoCaixa.Delete());
            Assert.True(outro.CanDelete(), outro.ErrorMsg());
        }
    }
}
