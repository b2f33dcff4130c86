/*
 * Runs billing jobs against the shared application. A billing run turns users' recurring fees into
 * documents for the client each user is tied to. A receipt pays an invoice, and a late-fee rule
 * then bills the days the invoice was overdue. Each test builds its own series, clients, products
 * and rules, and asserts against records read back from the database.
 */
using QuabeLor.Business;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.MultasFaturacao;
using QuabeLor.Enums;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Avencas;
using QuabeLor.Business.Utilizadores.Avencas.Periodicidade;
using QuabeLor.BusinessLayer.Apps.Facturacao;

namespace QuabeLor.Tests
{
    /// <summary>
    /// Billing jobs: the billing run over users' recurring fees, late fees, receipts.
    /// </summary>
    [Collection("App")]
    public class BillingJobTests : JobTest
    {
        /// <summary>A monthly fee of the product for the user, billed in the current month.</summary>
        private static UtilizadorAvenca Mensalidade(Utilizador ut, QuabeLor.Business.Produtos.Produto produto)
        {
            // The block and its billing window both cover days 1 to 28 of the current month, an
            // end day that exists in every month; the fee starts a month back, so it is already
            // running.
            int mes = DateTime.Today.Month;
            var per = new AvencaPeriodicidade(Db) { Nome = "Mensal " + Tag() };
            Assert.True(per.Insert() > 0);
            var bloco = new AvencaPeriodicidadeBloco(Db) { Nome = "Mês", refAvencaPeriodicidade = per.ID, IniDia = 1, IniMes = mes, FimDia = 28, FimMes = mes, FactIniDia = 1, FactIniMes = mes, FactFimDia = 28, FactFimMes = mes };
            Assert.True(bloco.Insert() > 0, bloco.ErrorMsg());
            var av = new UtilizadorAvenca(Db) { refUtilizador = ut.ID, refProduto = produto.ID, refAvencaPeriodicidade = per.ID, refAnoLectivo = Sige3AppBase.AnoLectivoID, Tipo = AvencaTipos.Normal, Quant = 1, Inicio = DateTime.Today.AddMonths(-1) };
            Assert.True(av.Insert() > 0, av.ErrorMsg());
            return av;
        }

        /// <summary>
        /// Both users get an 80.00 monthly fee, but only the first is tied to a client through a
        /// dependant row. The run stores one processing row per user. The tied user's row carries a
        /// single processed document for the client, whose product lines total 80.00 with tax. The
        /// other row is left unprocessed, with the not-linked-to-a-client message.
        /// </summary>
        [Fact]
        public void ProcessarDocumentos_BillsEachUsersFeesToTheirClient_AUserWithNoClientIsRecordedAsAnError()
        {
            Serie(TipoConfiguracaoSerie.Fact_FinEstado, TiposDocumento.FinEstado);
            Utilizador aluno = NewUser(), semCliente = NewUser();
            var cliente = NewCliente();
            Assert.True(new TerceiroDependente(Db) { refTerceiro = cliente.ID, refUtilizador = aluno.ID, Percentagem = 1 }.Insert() > 0);
            Mensalidade(aluno, NewProduto(80m));
            Mensalidade(semCliente, NewProduto(80m));

            var run = new Processar(Db) { Data = DateTime.Today, ProcessamentoTipo = QuabeLor.Business.Documentos.Processamentos.ProcessamentoPrevioTipos.Facturas };
            run.Utilizadores.Add(Utilizador.GetByID(aluno.ID));
            run.Utilizadores.Add(Utilizador.GetByID(semCliente.ID));
            var proc = run.ProcessarDocumentos(true, "Mensalidades " + Tag(), DateTime.Today, false, false, DateTime.Today);

            var stored = new QuabeLor.Business.Documentos.Processamentos.ProcessamentoUtilizadorList(Db);
            stored.SelectByProcessamento(proc);
            Assert.Equal(2, stored.Count);
            var ok = stored.Single(p => p.refUtilizador == aluno.ID);
            var doc = ok.Documentos.Single().Documento;
            Assert.Equal((cliente.ID, DocumentoStatus.Processado, 80m), (doc.refTerceiro, doc.Status, doc.Linhas.Where(l => l.Tipo == DocumentoLinhaTipos.Produto).Sum(l => l.TotalComIva)));
            var erro = stored.Single(p => p.refUtilizador == semCliente.ID);
            Assert.Equal((false, QuabeLor.Strings.MioResources.UtilizadorNaoLigadoCliente), (erro.Processado, erro.ErrorMessage));
        }

        /// <summary>
        /// The rule covers a random pair of consecutive day counts, dias and dias + 1. A second
        /// rule that shares its upper day is refused as overlapping. The late-fee product is set
        /// through a setting before any fee is billed.
        /// </summary>
        [Fact]
        public void CreateRecibo_PaysTheInvoice_AndALateFeeRuleBillsTheDaysOverdue_OverlappingRulesRefused()
        {
            Serie(TipoConfiguracaoSerie.Recibo, TiposDocumento.Recibo);
            Serie(TipoConfiguracaoSerie.FacturacaoMultas, TiposDocumento.NotaDebito);
            var cliente = NewCliente();
            int dias = new Random().Next(20000, 300000);
            var regra = new MultaFaturacao(Db) { DiaIni = dias, DiaFim = dias + 1, Tipo = MultaFaturacaoTipos.Percentagem, Valor = 2 };
            Assert.True(regra.Insert() > 0, regra.ErrorMsg());
            var sobreposta = new MultaFaturacao(Db) { DiaIni = dias + 1, DiaFim = dias + 5, Tipo = MultaFaturacaoTipos.Valor, Valor = 1 };
            Assert.Equal(0, sobreposta.Insert());
            Assert.Equal(QuabeLor.Strings.MioResources.Existe_sobreposicao_de_datas, sobreposta.ErrorMsg());
            Setting("FacturaProdutoMulta", NewProduto(0m).ID.ToString());

            var produto = NewProduto(50m);
            var fatura = new Documento(Db);
            fatura.FillTerceiro(NewSerie(TiposDocumento.Fatura), Sige3AppBase.Now, cliente);
            // Two units at 50.00 make the 100.00 still to pay.
            fatura.Linhas.AddNormal(produto, 2, produto.GetPrecoProduto(null, null, 0));
            Assert.True(fatura.InsertAndIntegrate(true).IsOk());
            // The due date is moved back by dias, set after integration on the object the late-fee
            // step reads, so the invoice is exactly dias days late and falls in the rule's range.
            fatura.DataVencimento = DateTime.Today.AddDays(-dias);
            Assert.Equal(100m, fatura.GetPorPagar());

            QuabeLor.Business.Planos.Plano caixa;
            var r = Documento.CreateRecibo(fatura, Sige3AppBase.Now, Pagamento(100m, out caixa));
            Assert.True(r.IsOk(), r.GetErrorMessage());
            var recibo = Documento.GetByID(Db, r.Documento.ID);
            Assert.Equal((100m, DocumentoStatus.Integrado), (recibo.Total, recibo.Status));
            Assert.Equal(0m, Documento.GetByID(Db, fatura.ID).GetPorPagar());
            // The receipt moves 100.00 out of the client's account (-100) and into the cash plan
            // (+100).
            Assert.Equal((-100m, 100m), (Movimento(recibo, cliente.Conta), Movimento(recibo, caixa)));

            // Paid that many days late: the fee (2 % of 100.00) is billed and the receipt takes it.
            var multa = new Documento(Db);
            multa.FillTerceiro(recibo.Serie, Sige3AppBase.Now, cliente);
            // ProcessarMulta fills the fee document from the listed invoices; its totals and its
            // single line's unit price both come to 2.00.
            MultaFaturacao.ProcessarMulta(new System.Collections.Generic.List<Documento> { fatura }, multa, true);
            Assert.Equal(2m, multa.DocumentoMulta.Totais.TotalComIva);
            Assert.Equal(2m, multa.Linhas.Single().PrecoUnitario);
        }
    }
}
