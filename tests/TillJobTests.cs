/*
 * Checks the till jobs by the close records and PlanoCC movements they write. Each test builds a
 * till as a new plan with the given movements and sets the operator, the series and the fund
 * account setting itself. The opening withdraws to the fund account through a transfer document.
 * The close records the count and moves the rest to the fund account. Only the latest close of a
 * till can be deleted, and deleting it cancels its document.
 */
using QuabeLor.Business;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.FechosCaixa;
using QuabeLor.Business.Planos;

namespace QuabeLor.Tests
{
    /// <summary>
    /// Till jobs: opening with a withdrawal to the fund account, the close with its count and
    /// transfer, deleting the last close; the till is a plan with movements of its own. The
    /// transfers take money out of an account with a negative line, which a document holds only
    /// with negative values allowed (Documento.ExistemNegativos): on while a test runs.
    /// </summary>
    [Collection("App")]
    public class TillJobTests : JobTest
    {
        /// <summary>
        /// Runs before every test, because each transfer takes money out of an account with a
        /// negative line.
        /// </summary>
        public TillJobTests() { Setting("PermiteValorNegativoProduto", "1"); }

        /// <summary>
        /// A new plan with one movement per value given, so its balance is their sum. For example,
        /// Caixa(30m, 20m) gives 50.
        /// </summary>
        private static Plano Caixa(params decimal[] movimentos)
        {
            var caixa = NewPlano("Caixa " + Tag());
            foreach (var v in movimentos)
                Saldo(caixa, v);
            return caixa;
        }

        private static PlanoCCList Movimentos(Documento d)
        {
            var l = new PlanoCCList(Db);
            l.SelectByDocumento(d);
            return l;
        }

        [Fact]
        public void ExecutaAbertura_WithdrawsToTheFundAccountThroughAPostedTransfer_NoFundAccountIsRefused()
        {
            var op = Operador();
            Serie(TipoConfiguracaoSerie.TransferenciaInternaContas, TiposDocumento.OperacoesDiversas);
            var caixa = Caixa(30m, 20m);
            Setting("FechoCaixaConta", "0");
            // With FechoCaixaConta set to "0" the opening is refused with ErroFechoCaixaConta, and
            // no opening record is written.
            Assert.Equal(FechoCaixaResult.Results.ErroFechoCaixaConta, FechoCaixa.ExecutaAbertura(true, caixa, Sige3AppBase.Now, op, 15m).Result);
            Assert.Null(FechoCaixaList.SelectLastByPlanoTipo(Db, caixa, FechoCaixaTipos.AbrirCaixa));

            var fundo = NewPlano("Fundo");
            Setting("FechoCaixaConta", fundo.ID.ToString());
            var r = FechoCaixa.ExecutaAbertura(true, caixa, Sige3AppBase.Now, op, 15m);
            Assert.True(r.Ok, r.ToString());
            var f = FechoCaixaList.SelectLastByPlanoTipo(Db, caixa, FechoCaixaTipos.AbrirCaixa);
            // The till held 30 + 20 = 50. After withdrawing 15 to the fund, 50 − 15 = 35 stays in
            // it.
            Assert.Equal((50m, 35m), (f.Valor, f.ValorEmCaixa));
            var transf = Documento.GetByID(Db, f.refDocumento);
            Assert.Equal(DocumentoStatus.Integrado, transf.Status);
            var cc = Movimentos(transf);
            // The transfer is posted (Integrado) with −15 on the till and +15 on the fund, and
            // every one of its movements has Igonar set.
            Assert.Equal((-15m, 15m, true), (cc.Where(c => c.refPlano == caixa.ID).Sum(c => c.Valor), cc.Where(c => c.refPlano == fundo.ID).Sum(c => c.Valor), cc.All(c => c.Igonar)));
            // A withdrawal record keeps the till's balance then.
            var l = FechoCaixa.ExecutaLevantamento(caixa, Sige3AppBase.Now, op).FechoCaixa;
            Assert.Equal((35m, FechoCaixaTipos.Levantamento), (FechoCaixa.Select(Db, l.ID).Valor, FechoCaixa.Select(Db, l.ID).Tipo));

            // An opening that withdraws nothing has no transfer document; it can still be deleted.
            var semLevantamento = Caixa(5m);
            // With 0 to withdraw, the opening succeeds without a transfer document, and its record
            // can still be deleted.
            Assert.True(FechoCaixa.ExecutaAbertura(true, semLevantamento, Sige3AppBase.Now, op, 0m).Ok);
            Assert.True(FechoCaixaList.SelectLastByPlanoTipo(Db, semLevantamento, FechoCaixaTipos.AbrirCaixa).Delete());
        }

        [Fact]
        public void Executa_ClosesTheTillsMovementsWithTheCountAndTransfer_OnlyTheLastCloseIsDeleted()
        {
            var op = Operador();
            Serie(TipoConfiguracaoSerie.TransferenciaInternaContas, TiposDocumento.OperacoesDiversas);
            // The close also needs a Contabilidade series in addition to the transfer series.
            Serie(TipoConfiguracaoSerie.Contabilidade, TiposDocumento.OperacoesDiversas);
            var fundo = NewPlano("Fundo");
            Setting("FechoCaixaConta", fundo.ID.ToString());
            var caixa = Caixa(40m, 25m);
            var contagem = new FechoCaixaNumerarioList(Db);
            // Counted: 3 × 20.00 + 6 × 1.00 = 66.00.
            contagem.Add(FechoCaixaNumerario.InsertMoney(20m, 3, default(FechoCaixaNumerarioTipos)));
            contagem.Add(FechoCaixaNumerario.InsertMoney(1m, 6, default(FechoCaixaNumerarioTipos)));
            // 65.00 in the till, 66.00 counted, 10.00 stays as the fund: 55.00 and the 1.00 over go to the fund account.
            var r1 = FechoCaixa.Executa(true, caixa, 10m, 65m, Sige3AppBase.Now, op, contagem, false, "SB1");
            Assert.True(r1.Ok, r1.ToString());
            var f1 = FechoCaixa.Select(Db, r1.FechoCaixa.ID);
            // The first close of this till is number 1. It records 65 expected and 10 kept, with a
            // difference of −1 for the 1.00 counted over, and stores the safe-bag number.
            Assert.Equal((1L, 65m, 10m, -1m, "SB1"), (f1.Numero, f1.Valor, f1.ValorEmCaixa, f1.Diferenca, f1.NumeroSafeBag));
            var linked = new PlanoCCList(Db);
            linked.SelectByFechoCaixa(f1);
            // The close is linked to the till movements it covers, which add up to the 65.00.
            Assert.Equal(65m, linked.Sum(c => c.Valor));
            var cc = Movimentos(Documento.GetByID(Db, f1.refDocumento));
            Assert.Equal((-55m, 56m), (cc.Where(c => c.refPlano == caixa.ID).Sum(c => c.Valor), cc.Where(c => c.refPlano == fundo.ID).Sum(c => c.Valor)));

            // The second close is one second later and gets number 2. It makes the first close no
            // longer the last, so the first can no longer be deleted.
            var r2 = FechoCaixa.Executa(true, caixa, 0m, caixa.Saldo, Sige3AppBase.Now.AddSeconds(1), op, null, false, "");
            Assert.True(r2.Ok, r2.ToString());
            Assert.Equal(2, r2.FechoCaixa.Numero);
            Assert.False(f1.Delete());
            Assert.Equal(QuabeLor.Strings.MioResources.So_pode_apagar_o_ultimo_fecho_de_caixa, f1.ErrorMsg());
            Assert.True(FechoCaixa.Select(Db, r2.FechoCaixa.ID).Delete());
            // Deleting the last close cancels its document (Anulado) instead of leaving it posted.
            Assert.Equal(DocumentoStatus.Anulado, Documento.GetByID(Db, r2.FechoCaixa.refDocumento).Status);
        }

        [Fact]
        public void TransferenciaDesc_MovesTheValueBetweenAccounts_NoValueIsRefused()
        {
            var op = Operador();
            Serie(TipoConfiguracaoSerie.TransferenciaInternaContas, TiposDocumento.OperacoesDiversas);
            Plano origem = Caixa(50m), destino = NewPlano("Banco");
            // A transfer of 0 returns null, with no document.
            Assert.Null(Documento.TransferenciaDesc(true, origem, destino, 0m, op, "nada", Sige3AppBase.Now));
            var r = Documento.TransferenciaDesc(true, origem, destino, 20m, op, "Depósito", Sige3AppBase.Now);
            Assert.True(r.IsOk(), r.GetErrorMessage());
            var doc = Documento.GetByID(Db, r.Documento.ID);
            // The document keeps the description, is posted, and belongs to this PC's workstation.
            // Moving 20 out of 50 leaves 30 and 20.
            Assert.Equal(("Depósito", DocumentoStatus.Integrado, MioApplication.PostoPC.ID), (doc.Descricao, doc.Status, doc.refPosto));
            Assert.Equal((30m, 20m), (origem.Saldo, destino.Saldo));
        }
    }
}
