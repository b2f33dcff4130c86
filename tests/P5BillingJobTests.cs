using System;
using System.Linq;
using QuabeLor.Business;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Terceiros;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Avencas;
using QuabeLor.Business.Utilizadores.Avencas.Periodicidade;
using QuabeLor.BusinessLayer.Apps.Facturacao;
using QuabeLor.Sige3.Business;
using QuabeLor.Types.Enums;
using QuabeLor.Types.Enums2;
using Xunit;
using static QuabeLor.Tests.P5Setup;

namespace QuabeLor.Tests
{
    /// <summary>
    /// P5 billing jobs: the billing run over users' recurring fees, late fees, receipts.
    /// </summary>
    [Collection("App")]
    public class P5BillingJobTests
    {
        /// <summary>A monthly fee of the product for the user, billed in the current month.</summary>
        private static UtilizadorAvenca Mensalidade(Utilizador ut, QuabeLor.Business.Produtos.Produto produto)
        {
            int mes = DateTime.Today.Month;
            var per = new AvencaPeriodicidade(Db) { Nome = "Mensal " + Tag() };
            Assert.True(per.Insert() > 0);
            var bloco = new AvencaPeriodicidadeBloco(Db) { Nome = "Mês", refAvencaPeriodicidade = per.ID, IniDia = 1, IniMes = mes, FimDia = 28, FimMes = mes, FactIniDia = 1, FactIniMes = mes, FactFimDia = 28, FactFimMes = mes };
            Assert.True(bloco.Insert() > 0, bloco.ErrorMsg());
            var av = new UtilizadorAvenca(Db) { refUtilizador = ut.ID, refProduto = produto.ID, refAvencaPeriodicidade = per.ID, refAnoLectivo = Sige3AppBase.AnoLectivoID, Tipo = AvencaTipos.Normal, Quant = 1, Inicio = DateTime.Today.AddMonths(-1) };
            Assert.True(av.Insert() > 0, av.ErrorMsg());
            return av;
        }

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
    }
}
