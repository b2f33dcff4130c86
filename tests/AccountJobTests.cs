/*
 * Runs account and money jobs against the shared application. Each test makes its own series,
 * products, users and plans with the base class's helpers, drives the business objects and reads
 * the results back from the database. A copier session bills copies to a user's account, a fee
 * periodicity picks the block due on a billing day, and a plan's statement recomputes its running
 * balances in more than one way.
 */
using QuabeLor.Business.Planos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Avencas;
using QuabeLor.Business.Utilizadores.Avencas.Periodicidade;

namespace QuabeLor.Tests
{
    /// <summary>
    /// Jobs on accounts and money: photocopy billing, recurring-fee periods, the automatic cash close.
    /// </summary>
    [Collection("App")]
    public class AccountJobTests : JobTest
    {
        /// <summary>
        /// EndSession closes the session and returns one document for all the copies made in it; a
        /// second call finds no session and returns null.
        /// </summary>
        [Fact]
        public void Copier_TheSessionIsBilledAsOneDocument()
        {
            Serie(TipoConfiguracaoSerie.SerieFotocopias, TiposDocumento.FacturaRecibo);
            Produto a4 = NewProduto(0.10m), cor = NewProduto(0.50m);
            // The hardware copier's own product prices black A4 copies; colour A4 gets its product
            // through a CopierProduto row keyed by size and copy type.
            var hard = new QuabeLor.Business.Hardware.Copiers.Copier(Db) { Nome = "Reprografia " + Tag(), refProduto = a4.ID, EnderecoIP = "127.0.0.1" };
            Assert.False(hard.CanUpdate());                    // no port
            hard.PortaTCP = 9100;
            Assert.True(hard.Insert() > 0, hard.ErrorMsg());
            Assert.True(new QuabeLor.Business.Hardware.Copiers.CopierProduto(Db) { refCopier = hard.ID, refProduto = cor.ID, Tamanho = TamanhosCopia.A4, TipoCopia = TiposCopia.Cores }.Insert() > 0);
            var ut = NewUser();
            Saldo(ut.Conta.Plano, -2m);                        // 2.00 in the account

            var sessao = new QuabeLor.Business.Utilizadores.Copiers.Copier(ut);
            Assert.False(sessao.AddCopy(TamanhosCopia.A4, TiposCopia.Preto));   // no session yet
            sessao.BeginSession(ut.Conta, QuabeLor.Business.Hardware.Copiers.Copier.GetById(Db, hard.ID));
            // 20 is the 2.00 of balance divided by the 0.10 of the copier's base product.
            Assert.Equal(20, sessao.GetCreditos());
            sessao.AddCopy(TamanhosCopia.A4, TiposCopia.Preto);
            sessao.AddCopy(TamanhosCopia.A4, TiposCopia.Preto);
            sessao.AddCopy(TamanhosCopia.A4, TiposCopia.Cores);
            Assert.Equal(13, sessao.GetCreditos());            // 2.00 - 0.70 left, at 0.10 a copy
            var doc = sessao.EndSession(true);
            Assert.Null(sessao.EndSession(true));

            Assert.True(doc.ID > 0);
            // Lines with no product are dropped; the rest must be one line per product with its
            // copies counted, black before colour.
            var linhas = doc.Linhas.Where(l => l.refProduto != 0).Select(l => (l.refProduto, l.Quant)).ToArray();
            Assert.Equal(new[] { (a4.ID, 2.0), (cor.ID, 1.0) }, linhas);
            Assert.Equal(0.70m, doc.Total);
            // The account goes from -2.00 to -1.30: a negative balance is money held, so billing
            // 0.70 moves it toward zero.
            Assert.Equal(-1.30m, Utilizador.GetByID(ut.ID).Conta.GetSaldo());
        }

        /// <summary>
        /// Builds a periodicity of two blocks, each with its covered months and a ten-day billing
        /// window at its start, and checks which block a billing day picks; a third block with an
        /// end day its month lacks is refused and inserts nothing.
        /// </summary>
        [Fact]
        public void Avenca_TheBlockBilledOnADateGivesItsMonthsAndWorkingDays()
        {
            var per = new AvencaPeriodicidade(Db) { Nome = "Trimestral " + Tag() };
            Assert.True(per.Insert() > 0, per.ErrorMsg());
            var blocos = new[]
            {
                new AvencaPeriodicidadeBloco(Db) { Nome = "1.º período", IniDia = 1, IniMes = 9, FimDia = 31, FimMes = 12, FactIniDia = 1, FactIniMes = 9, FactFimDia = 10, FactFimMes = 9 },
                new AvencaPeriodicidadeBloco(Db) { Nome = "2.º período", IniDia = 1, IniMes = 1, FimDia = 31, FimMes = 3, FactIniDia = 1, FactIniMes = 1, FactFimDia = 10, FactFimMes = 1 },
            };
            foreach (var b in blocos)
            {
                b.refAvencaPeriodicidade = per.ID;
                Assert.True(b.Insert() > 0, b.ErrorMsg());
            }
            var errado = new AvencaPeriodicidadeBloco(Db) { refAvencaPeriodicidade = per.ID, Nome = "3.º", IniDia = 1, IniMes = 4, FimDia = 31, FimMes = 6, FactIniDia = 1, FactIniMes = 4, FactFimDia = 10, FactFimMes = 4 };
            Assert.Equal(0, errado.Insert());
            Assert.Equal(AvencaPeriodicidadeBloco.Errors.FimDiaInvalid, errado.Error);   // 31 June

            var ut = NewUser();
            // The fee starts well before the billing days, so it is in force when they are
            // checked.
            var avenca = new UtilizadorAvenca(Db) { refUtilizador = ut.ID, refAvencaPeriodicidade = per.ID, refAnoLectivo = Sige3AppBase.AnoLectivoID, Inicio = new DateTime(2037, 1, 1), Seg = true, Qua = true };
            Assert.True(avenca.Insert() > 0, avenca.ErrorMsg());
            // The assertions run on the fee as read back by user; the fresh user has exactly one.
            var lida = new UtilizadorAvencaList(Db);
            lida.SelectByUtilizador(ut);
            var a = lida.Single();

            // A day inside the first block's window, days 1 to 10 of month 9, picks that block and
            // its four months, September to December; the 11th is past every window, so no block
            // is due.
            var bloco = a.GetToFacturar(new DateTime(2037, 9, 4));
            Assert.Equal(blocos[0].ID, bloco.ID);
            Assert.Equal(4, a.GetMeses(new DateTime(2037, 9, 4)).Count);
            Assert.Equal(35, bloco.GetDiasUteis(ut, a, new DateTime(2037, 9, 4)));   // Mondays and Wednesdays, 1 Sep to 31 Dec
            Assert.Null(a.GetToFacturar(new DateTime(2037, 9, 11)));
            // The next year's January window picks the second block.
            Assert.Equal(blocos[1].ID, a.GetToFacturar(new DateTime(2038, 1, 5)).ID);

            // A block across the new year (September to June) bills its ten months.
            var anual = new AvencaPeriodicidade(Db) { Nome = "Anual " + Tag() };
            Assert.True(anual.Insert() > 0, anual.ErrorMsg());
            var ano = new AvencaPeriodicidadeBloco(Db) { refAvencaPeriodicidade = anual.ID, Nome = "Ano", IniDia = 1, IniMes = 9, FimDia = 30, FimMes = 6, FactIniDia = 1, FactIniMes = 9, FactFimDia = 10, FactFimMes = 9 };
            Assert.True(ano.Insert() > 0, ano.ErrorMsg());
            var avencaAno = new UtilizadorAvenca(Db) { refUtilizador = NewUser().ID, refAvencaPeriodicidade = anual.ID, refAnoLectivo = Sige3AppBase.AnoLectivoID, Inicio = new DateTime(2037, 1, 1), Seg = true };
            Assert.True(avencaAno.Insert() > 0, avencaAno.ErrorMsg());
            // Counted across the year end: September to December gives 4 and January to June gives
            // 6, so 10.
            Assert.Equal(10, avencaAno.GetMeses(new DateTime(2037, 9, 4)).Count);
        }

        /// <summary>
        /// Entries 5 days ago, 2 days ago and today hold -10, +4 and -2. The period from 3 days
        /// back keeps the last two, and their stored balances carry the earlier -10: -10 + 4 = -6,
        /// then -6 - 2 = -8.
        /// </summary>
        [Fact]
        public void PlanoCC_StatementOfAPeriodCarriesTheEarlierBalance_CalcularSaldosRunsFromZero()
        {
            var plano = NewPlano("Extrato");
            foreach (var (dias, valor) in new[] { (-5, -10m), (-2, 4m), (0, -2m) })
                Assert.True(new PlanoCC(Db) { refPlano = plano.ID, Data = Sige3AppBase.Now.AddDays(dias), Descricao = "Teste", Valor = valor }.Insert() > 0);
            var extrato = new PlanoCCList(Db);
            extrato.SelectByPlanoPeriodo(plano, Sige3AppBase.Now.AddDays(-3), Sige3AppBase.Now);
            Assert.Equal(new[] { -6m, -8m }, extrato.Select(c => c.Saldo).ToArray());
            extrato.CalcularSaldos();                          // from zero, in the list's (date) order
            Assert.Equal(new[] { 4m, 2m }, extrato.Select(c => c.Saldo).ToArray());
            // Summed from the last row back: -2 for the last row, then -2 + 4 = 2 for the first.
            extrato.CalcularSaldosDesc();
            Assert.Equal(new[] { 2m, -2m }, extrato.Select(c => c.Saldo).ToArray());
            // A period with no entries leaves the list empty instead of keeping the earlier rows.
            extrato.SelectByPlanoPeriodo(plano, Sige3AppBase.Now.AddDays(-9), Sige3AppBase.Now.AddDays(-8));
            Assert.Empty(extrato);
        }

    }
}
