/*
 * Checks and dispatches the posting of cash sale documents and their reversals.
 * VendaDinheiroCliente runs the same licence, certification and year test before each operation
 * and then hands the work to IntegrarVenda, passing the configured cash register where one is
 * needed. VendaDinheiroClienteExtorno checks every line of a reversal and any automatic meal
 * booking on it, then asks EntregaIncrementalList whether the source document can be reversed, and
 * hands the posting to IntegrarVendaDevolucao. Only the CanIntegrar methods check that the cash
 * register exists and is open, so they are meant to run before Integrar.
 */
#region

using System;
using System.Linq;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Entidades;
using QuabeLor.Business.EntregaIncrementals;
using QuabeLor.Business.Licences;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.Taxes;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

#endregion

namespace QuabeLor.Business.Documentos.Integracoes
{
    /// <summary>
    /// Every method here first returns the invalid-document-type result when the region is not 3,
    /// documents are certified, and either the document date or the current time is in a year after
    /// 2012.
    /// </summary>
    internal class VendaDinheiroCliente
    {
        internal static IntegracaoResult CanIntegrar(Documento doc)
        {
            if ((Licenca.Regiao != 3) && ConfigDocs.IsCertificado && (doc.Data.Year > 2012 || Sige3AppBase.Now.Year > 2012))
                return IntegracaoResult.TipoDeDocumentoInvalido(doc.TipoDocumentoTipo);
            // The null check has to come before the open-session check on the next test, which
            // dereferences Caixa.
            if (MioApplication.SIGE.Params.Caixa == null)
                return IntegracaoResult.ParamCaixaNull();
            if (!MioApplication.SIGE.Params.Caixa.IsInCaixaAberta())
                return IntegracaoResult.CaixaFechado();
            return IntegrarVenda.CanIntegrar(doc);
        }

        /// <summary>
        /// Passes the current Caixa without checking it again; the null and open-session checks
        /// live only in CanIntegrar.
        /// </summary>
        internal static IntegracaoResult Integrar(Integracao di, Documento doc, Boolean integraStock)
        {
            if ((Licenca.Regiao != 3) && ConfigDocs.IsCertificado && (doc.Data.Year > 2012 || Sige3AppBase.Now.Year > 2012))
                return IntegracaoResult.TipoDeDocumentoInvalido(doc.TipoDocumentoTipo);

            return IntegrarVenda.Integrar(di, doc, MioApplication.SIGE.Params.Caixa, integraStock);
        }

        internal static IntegracaoResult CanDesintegrar(Documento doc)
        {
            if ((Licenca.Regiao != 3) && ConfigDocs.IsCertificado && (doc.Data.Year > 2012 || Sige3AppBase.Now.Year > 2012))
                return IntegracaoResult.TipoDeDocumentoInvalido(doc.TipoDocumentoTipo);

            // A positive refFechoCaixa links the document to a register closing, so undoing it is
            // refused as a closed register.
            if (doc.refFechoCaixa > 0)
                return IntegracaoResult.CaixaFechado();

            return IntegrarVenda.CanDesintegrar(doc);
        }

        /// <summary>
        /// Does not test refFechoCaixa again; that test is only in CanDesintegrar.
        /// </summary>
        internal static IntegracaoResult Desintegracao(Documento doc)
        {
            if ((Licenca.Regiao != 3) && ConfigDocs.IsCertificado && (doc.Data.Year > 2012 || Sige3AppBase.Now.Year > 2012))
                return IntegracaoResult.TipoDeDocumentoInvalido(doc.TipoDocumentoTipo);

            return IntegrarVenda.Desintegrar(doc);
        }

        internal static IntegracaoResult IntegrarApenasContas(Integracao di, Documento doc)
        {
            if ((Licenca.Regiao != 3) && ConfigDocs.IsCertificado && (doc.Data.Year > 2012 || Sige3AppBase.Now.Year > 2012))
                return IntegracaoResult.TipoDeDocumentoInvalido(doc.TipoDocumentoTipo);

            return IntegrarVenda.IntegrarApenasContas(di, doc, MioApplication.SIGE.Params.Caixa);
        }
    }

    /// <summary>
    /// Unlike the sale class, only CanIntegrar here applies the licence, certification and year
    /// test.
    /// </summary>
    internal class VendaDinheiroClienteExtorno
    {
        internal static IntegracaoResult CanIntegrar(Documento doc, Documento docorigem)
        {
            if ((Licenca.Regiao != 3) && ConfigDocs.IsCertificado && (doc.Data.Year > 2012 || Sige3AppBase.Now.Year > 2012))
                return IntegracaoResult.TipoDeDocumentoInvalido(doc.TipoDocumentoTipo);
            if (MioApplication.SIGE.Params.Caixa == null)
                return IntegracaoResult.ParamCaixaNull();
            if (!MioApplication.SIGE.Params.Caixa.IsInCaixaAberta())
                return IntegracaoResult.CaixaFechado();

            // Returns at the first failing line. Comment lines pass, Mensagem, Resumo and Parcelas
            // lines are inconsistent, and any other type is unknown.
            for (int i = 0; i < doc.Linhas.Count; i++)
            {
                DocumentoLinha line = doc.Linhas[i];
                switch (line.Tipo)
                {
                    case DocumentoLinhaTipos.DocumentoLinha:
                        if (line.Produto == null)
                            return IntegracaoResult.Linha_ProdutoNull();
                        // A product with no VAT is always rejected; a product whose VAT is not
                        // exempt is rejected only when the school setting VerificaIsento is on.
                        if (line.Produto.Iva == null || line.Produto.Iva.CodigoTipo != QuabeLor.Business.Taxes.IVA.IvaTipoCodigoTipos.Isenta && Config.Escola.Get().VerificaIsento)
                            return IntegracaoResult.ProdutoComIvaMalConfigurado();
                        // Both the return account and the VAT account are looked up for the
                        // document's Conta.
                        if (line.Produto.GetPlanoVendaDev(doc.Conta) == null)
                            return IntegracaoResult.Linha_ProdutoContaVendasDevolucaoNull();
                        if (line.Produto.GetPlanoVendaIva(doc.Conta) == null)
                            return IntegracaoResult.Linha_ProdutoContaVendasIvaNull();

                        IntegracaoResult res = CanIntegarMarcacao(doc, line);
                        if (!res.IsOk())
                            return res;

                        break;
                    case DocumentoLinhaTipos.Comentario:
                        break;
                    case DocumentoLinhaTipos.Mensagem:
                    case DocumentoLinhaTipos.Resumo:
                    case DocumentoLinhaTipos.Parcelas:
                        return IntegracaoResult.LinhaTipoInconsistente();
                    default:
                        return IntegracaoResult.LinhaTipoDesconhecido();
                }
            }
            // Only after every line passes is the source document checked for incremental
            // deliveries that would block the reversal.
            return EntregaIncrementalList.CanExtornar(doc, docorigem);
        }

        /// <summary>
        /// Bookings that are missing or not automatic pass. An automatic booking needs a period, a
        /// user and meals, and a balance above zero, since zero or less means it is already
        /// consumed.
        /// </summary>
        private static IntegracaoResult CanIntegarMarcacao(Documento doc, DocumentoLinha line)
        {
            if (line.Marcacao == null) return IntegracaoResult.Ok();
            if (!line.Marcacao.MarcacaoAutomatica) return IntegracaoResult.Ok();
            if (line.Marcacao.Periodo == null) return IntegracaoResult.Linha_MarcacaoPeriodoNull();
            if (line.Marcacao.Utilizador == null) return IntegracaoResult.Linha_MarcacaoUtilizadorNull();
            if (line.Marcacao.Refeicoes == null) return IntegracaoResult.Linha_MarcacaoRefeicoesNull();
            if (line.Marcacao.GetSaldoMarcacao() <= 0) return IntegracaoResult.Linha_MarcacaoConsumida();
            // Example with 5 working days: Quant 4 fails the first test; Quant 10 gives 2 from
            // both integer and exact division, so it passes only if the user has multiple meals;
            // Quant 12 gives 2 against 2.4 and fails.
            if (line.Unidade != "UnicaDiaria")
            {
                // Outside "UnicaDiaria", the line quantity must cover at least every working day
                // of the booking, so a reversal cancels all the days that were sold.
                if (line.Marcacao.DiasUteis.Count > line.Quant) return IntegracaoResult.Linha_MarcacaoQuantidadeErradaAnulacao();
                // A quantity other than the working-day count is accepted only for users with
                // multiple meals and only when it is a whole multiple of the days.
                if (line.Marcacao.DiasUteis.Count != line.Quant && (line.Marcacao.Utilizador != null && (!line.Marcacao.Utilizador.RefeicoesMultiplas) || ((Int32)line.Quant / line.Marcacao.DiasUteis.Count != line.Quant / line.Marcacao.DiasUteis.Count))) return IntegracaoResult.Linha_MarcacaoQuantidadeErradaAnulacao();
            }
            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult Integrar(Integracao di, Documento doc, Documento docOrigem, Boolean integraStock)
        {
            // integraStock is forwarded, so stock is put back only when the caller asks for it.
            return IntegrarVendaDevolucao.Integrar(di, doc, MioApplication.SIGE.Params.Caixa, docOrigem, integraStock);
        }

        /// <summary>
        /// Inactive bookings are skipped. The per-day quantity is 1 for "UnicaDiaria", otherwise
        /// Quant divided by the working-day count, truncated; for example, Quant 10 over 5 days
        /// gives 2. A cancel of that quantity is added for each working day and tied to the source
        /// document.
        /// </summary>
        private static IntegracaoResult IntegarMarcacao(Documento doc, DocumentoLinha line, Documento docOrigem)
        {
            if (line.Marcacao == null || !line.Marcacao.Active) return IntegracaoResult.Ok();
            Int32 q = 0;
            if (line.Unidade == "UnicaDiaria")
                q = 1;
            else
                q = (Int32)line.Quant / line.Marcacao.DiasUteis.Count;
            for (int i = 0; i < line.Marcacao.DiasUteis.Count; i++)
                Refeicao.AddCancel(line, line.Marcacao.DiasUteis[i], q, docOrigem);
            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// The only condition for undoing a reversal is that its register period is not closed.
        /// </summary>
        internal static IntegracaoResult CanDesintegrar(Documento doc)
        {
            if (doc.refFechoCaixa > 0)
                return IntegracaoResult.CaixaFechado();
            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// Asks the database provider to undo the document's integration and then its stock
        /// movements, both keyed by DocumentoID.
        /// </summary>
        internal static IntegracaoResult Desintegracao(Documento doc)
        {
            doc.Database.PropertiesProvider.Documento_Desintegra(doc.DocumentoID);
            doc.Database.PropertiesProvider.Documento_DesintegraStock(doc.DocumentoID);

            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// Posts the reversal through IntegrarVendaDevolucao.IntegrarApenasContas with the current
        /// Caixa, and does no checks of its own first.
        /// </summary>
        internal static IntegracaoResult IntegrarApenasContas(Integracao di, Documento doc)
        {
            return IntegrarVendaDevolucao.IntegrarApenasContas(di, doc, MioApplication.SIGE.Params.Caixa);
        }
    }
}
