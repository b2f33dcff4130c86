/*
 * Calls three database procedures directly through PropertiesProvider and checks the rows they
 * leave behind. The procedures are the weighted average cost of a product's movements, the
 * supplements' balance of a subsidies account, and the anonymisation of old documents. These tests
 * do not derive from JobTest. They reach the database through their own Db property and make names
 * unique with their own Tag. Each test inserts its rows, calls the procedure, then selects the
 * rows again to read what it wrote.
 */
using QuabeLor.Business.Armazems;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Planos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.IOs;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Business.Utilizadores.Suplementos;
using QuabeLor.BusinessLayer.IOs;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Tests
{
    /// <summary>
    /// The scalar procedures with rules of their own that no job reaches yet, called through
    /// PropertiesProvider as the program would: the weighted average cost, the supplements' balance
    /// and the anonymisation of old documents.
    /// </summary>
    [Collection("App")]
    public class ProcedureTests
    {
        private static Sige3Database Db
        {
            get { return Sige3AppBase.Database; }
        }

        private static string Tag()
        {
            // The first 8 hex characters of a new GUID, used to keep the inserted names apart
            // between runs.
            return Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        [Fact]
        public void RecalculaPrecoMedio_WeighsEachPurchaseInAndCarriesItThroughSales()
        {
            var armazem = new Armazem(Db) { Nome = "Teste " + Tag() };
            Assert.True(armazem.Insert() > 0, armazem.ErrorMsg());
            var p = new Produto(Db) { Descricao = "Caneta " + Tag(), ControlaStock = true, PrecoCusto = 1m };
            Assert.True(p.InsertRow() > 0);
            DateTime d = DateTime.Today.AddDays(-10);
            // Inserts one movement of the given type, quantity and unit price into the test's
            // warehouse. Its date is the given number of days after the base date, so the
            // movements fall in a known order.
            Func<ProdutoIOTipo, double, decimal, int, ProdutoIO> io = (tipo, quant, preco, dia) =>
            {
                var m = new ProdutoIO(Db) { refProduto = p.ID, refArmazem = armazem.ID, Tipo = tipo, Quant = quant, PrecoUnitario = preco, Data = d.AddDays(dia) };
                Assert.True(m.Insert() > 0);
                return m;
            };
            var compra1 = io(ProdutoIOTipo.Entrada, 10, 2m, 0);
            // The sale is priced at 9.00, but an outgoing movement does not change the average,
            // which stays 2.00.
            var venda = io(ProdutoIOTipo.Saida, 5, 9m, 1);
            var compra2 = io(ProdutoIOTipo.Entrada, 5, 4m, 2);          // (5 x 2 + 5 x 4) / 10 = 3
            // A 2-unit breakage leaves 8 units at 3.00, and the average is unchanged.
            var quebra = io(ProdutoIOTipo.RegularizacaoSaida, 2, 0m, 3);
            var compra3 = io(ProdutoIOTipo.RecepcaoEncomenda, 2, 10m, 4); // (8 x 3 + 2 x 10) / 10 = 4.4

            // The result of 5 matches the five movements from the base date on.
            Assert.Equal(5, Convert.ToInt32(Db.PropertiesProvider.RecalculaPrecoMedio(p.ID, d)));
            // Each movement is selected again by its ID, so the average read is the one the
            // procedure stored.
            Func<ProdutoIO, decimal> medio = m => { Assert.True(m.Select(m.ID)); return m.PrecoMedioCusto; };
            Assert.Equal(new[] { 2m, 2m, 3m, 3m, 4.4m }, new[] { medio(compra1), medio(venda), medio(compra2), medio(quebra), medio(compra3) });
            Assert.Equal(4.4m, Produto.GetByID(Db, p.ID).PrecoMedioCusto);

            // From a later day on: the average before it is the last earlier movement's, so the result holds.
            Assert.Equal(2, Convert.ToInt32(Db.PropertiesProvider.RecalculaPrecoMedioAuto(p.ID, d.AddDays(3))));
            Assert.Equal(4.4m, medio(compra3));
        }

        [Fact]
        public void GetSaldoSuplemento2_AgreesWithTheAccountBalancePerPeriodicity()
        {
            var ut = new Utilizador(Db) { Nome = "Sup " + Tag() };
            Assert.True(ut.InsertRow() > 0);
            var plano = new Plano(Db) { Codigo = Tag(), Nome = ut.Nome };
            Assert.True(plano.InsertRow() > 0);
            // The account is of type Subsidios on a plan of its own, so its balance comes only
            // from the supplements and the spending inserted here.
            var conta = new UtilizadorConta(Db) { refUtilizador = ut.ID, refPlano = plano.ID, Tipo = ContaTipos.Subsidios };
            Assert.True(conta.InsertRow() > 0);
            // Each supplement belongs to the current school year and runs from 40 days before
            // today to 40 days after it.
            Action<SuplementosPeriodicidades, decimal> sup = (per, valor) => Assert.True(new UtilizadorSuplemento(Db) { refUtilizador = ut.ID, refAnoLectivo = Sige3AppBase.AnoLectivoID, Valor = valor, Periodicidade = per, DataI = DateTime.Today.AddDays(-40), DataF = DateTime.Today.AddDays(40) }.Insert() > 0);
            sup(SuplementosPeriodicidades.Diária, 3m);
            sup(SuplementosPeriodicidades.Total, 50m);
            Action<DateTime, decimal> gasto = (data, valor) => Assert.True(new PlanoCC(Db) { refPlano = plano.ID, Data = data, Valor = valor, Descricao = "Teste" }.Insert() > 0);
            gasto(Sige3AppBase.Now, 1.2m);
            gasto(DateTime.Today.AddDays(-1), 2m);

            // Daily: 3 - 1.2 today; total: 50 - 3.2 over its dates.
            object r = Db.PropertiesProvider.GetSaldoSuplemento2(conta.ID, Sige3AppBase.Now, ut.ID, Sige3AppBase.AnoLectivoID);
            // Daily: 3 − 1.2 = 1.8, counting only today's spending. Total: 50 − (1.2 + 2) = 46.8
            // over the whole span. Together that makes 48.6.
            Assert.Equal(48.6m, Convert.ToDecimal(r));
            // The account reports the same amount with the opposite sign, the way the other
            // account balances here show credit.
            Assert.Equal(-48.6m, UtilizadorConta.GetByID(conta.ID).GetSaldo());
            // Another school year holds none of these supplements.
            Assert.Equal(DBNull.Value, Db.PropertiesProvider.GetSaldoSuplemento2(conta.ID, Sige3AppBase.Now, ut.ID, Sige3AppBase.AnoLectivoID + 1000));
        }

        [Fact]
        public void ProcessaOfuscamentoDocumentos_ClearsThePersonalDataOfOldDocumentsOnly()
        {
            Func<DateTime, Documento> doc = data =>
            {
                // Each document carries a name, address and tax number to clear, and a total that
                // must survive.
                var d = new Documento(Db) { Data = data, Nome = "Ana " + Tag(), Morada = "Rua 1", NIF = "123456789", Total = 3m, Num = 1 };
                Assert.True(d.InsertRow() > 0);
                return d;
            };
            var antigo = doc(new DateTime(1901, 3, 4));
            var recente = doc(DateTime.Today.AddYears(-2));

            // The procedure returns how many documents it processed. The check is only at least 1,
            // because older documents already in the database may be processed too.
            Assert.True(Convert.ToInt32(Db.PropertiesProvider.ProcessaOfuscamentoDocumentos(100)) >= 1);
            Assert.True(antigo.Select(antigo.ID) && recente.Select(recente.ID));
            // The old document is selected again and comes back with its name and address replaced
            // by X's and a fixed tax number. Its total of 3.00 is unchanged.
            Assert.Equal(("XXXXXXXXXX", "XXXXXXXXXX", "999999990", 3m), (antigo.Nome, antigo.Morada, antigo.NIF, antigo.Total));
            // A document two years old keeps its tax number.
            Assert.Equal("123456789", recente.NIF);
        }
    }
}
