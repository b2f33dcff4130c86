/*
 * Posts stock-entry documents made of initial-stock lines. CanIntegrar accepts only comment and
 * initial-stock lines. For each initial-stock line, Integrar checks the product, its VAT setup and
 * the quantity, moves stock through IntegrarStock, and then refreshes the product's last-entry VAT
 * and average cost before saving it. After the loop it sets the document total and updates any
 * linked requisition. IntegrarStock walks composite products recursively, and IntegrarApenasContas
 * repeats the checks and the requisition update without moving stock or changing products.
 */
using System.Linq;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Config;
using QuabeLor.BusinessLayer.IOs;
using QuabeLor.Business.Pos;
using QuabeLor.Sige3.Data;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Taxes.IVA;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Taxes;
using QuabeLor.Business.Produtos.Compostos;

namespace QuabeLor.Business.Documentos.Integracoes
{
    class NotaEntrada
    {
        internal static IntegracaoResult CanIntegrar(Documento doc)
        {
            // The first rejected line ends the scan; with no lines the result is Ok.
            for (int n = 0; n < doc.Linhas.Count; n++)
            {
                DocumentoLinha line = doc.Linhas[n];

                switch (line.Tipo)
                {
                    case DocumentoLinhaTipos.Comentario:
                        { break; }
                    case DocumentoLinhaTipos.StockInicial:
                        { break; }

                    // Sales, order, pickup, materials, ticket and top-up lines are known types but
                    // invalid on an entry document.
                    case DocumentoLinhaTipos.LinhaArtigo:
                    case DocumentoLinhaTipos.LinhaEncomemnda:
                    case DocumentoLinhaTipos.LinhaLevantamento:
                    case DocumentoLinhaTipos.LinhaMaterias:
                    case DocumentoLinhaTipos.LinhaSenha:
                    case DocumentoLinhaTipos.LinhaCarregamento:
                        return IntegracaoResult.LinhaTipoInconsistente();

                    default:
                        return IntegracaoResult.LinhaTipoDesconhecido();
                }
            }
            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult Integrar(Documento doc)
        {
            for (int n = 0; n < doc.Linhas.Count; n++)
            {
                DocumentoLinha line = doc.Linhas[n];

                // Only initial-stock lines are processed; comment lines are skipped.
                if (line.Tipo == DocumentoLinhaTipos.StockInicial)
                {
                    // The checks run inside the loop, so stock for earlier lines is already posted
                    // when a later line fails.
                    if (doc.Linhas[n].Produto == null)
                        return IntegracaoResult.Linha_ProdutoNull();

                    // A missing VAT always fails. A non-exempt VAT fails only when the Escola
                    // setting VerificaIsento is on.
                    if (line.Produto.Iva == null || 
                        (line.Produto.Iva.CodigoTipo != IvaTipoCodigoTipos.Isenta && Escola.Get().VerificaIsento))
                        return IntegracaoResult.ProdutoComIvaMalConfigurado();

                    if (doc.Linhas[n].Quant == 0)
                        return IntegracaoResult.Linha_QuantidadeErrada();

                    QuabeLor.Result res = IntegrarStock(doc, line, line.Produto, line.ProdutoIOTipo, line.Quant);
                    // A failed stock result is turned into an IntegracaoResult that carries its
                    // message.
                    if (res.NotOk) return IntegracaoResult.ErrorMessage(res.Message);

                    // The line's tax rate is mapped to an Iva ID, and 0 is used when no Iva has
                    // that rate.
                    line.Produto.refIvaUltimaEntrada = GetIDIva(line.IvaTaxa);
                    decimal precoMedio = (decimal)MioApplication.SIGE.Database.PropertiesProvider.Produto_GetPrecoMedio(line.Produto.ID);
                    // A negative average from the provider is stored as 0, so -3.5 becomes 0 while
                    // 12.4 is kept.
                    line.Produto.PrecoMedioCusto = precoMedio >= 0 ? precoMedio : 0;

                    // A single Update saves both the VAT and the average-cost changes.
                    line.Produto.Update();
                }
            }

            // The document total is taken from the totals only after every line has been posted.
            doc.Total = doc.Totais.Total1ComIva;

            if (doc.Requisicao != null)
            {
                doc.Database.PropertiesProvider.UpdateEstadoRequisicao(doc.ID, doc.Requisicao.ID, MioApplication.PostoID, MioApplication.Operador.ID);
            }

            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// For a composite, a Saida is posted for the composite itself when the line's product is
        /// of type Produto. Each component is then posted recursively with its quantity scaled, so
        /// a quantity of 2 with a component quantity of 3 posts 6, and nested composites multiply
        /// again. The type test reads line.Produto, not prod, so at deeper levels it still reflects
        /// the top-level product.
        /// </summary>
        public static Result IntegrarStock(Documento doc, DocumentoLinha line, Produto prod, ProdutoIOTipo tipo, double quant, bool constituinte = false)
        {
            Result result;
            if (prod.IsComposto)
            {
                if (line.Produto.Tipo == ProdutoTipos.Produto)
                    prod.AddIO(doc, line, ProdutoIOTipo.Saida, quant);

                for (int c = 0; c < prod.Componentes.Count; c++)
                {
                    result = IntegrarStock(doc, line, prod.Componentes[c].Componente, tipo, quant * prod.Componentes[c].Quant, true);
                    if (result.NotOk)
                        return result;
                }
            }
            else
            {
                // Components pass their own average cost as the price; a top-level simple product
                // uses the overload without a price.
                if (constituinte)
                    result = prod.AddIO(doc, line, tipo, quant, prod.PrecoMedioCusto);
                else
                    result = prod.AddIO(doc, line, tipo, quant);

                // The menu-agenda movement is posted before the product result is checked, so it
                // happens even when the product movement fails.
                if (line.MenuAgenda != null)
                {
                    line.MenuAgenda.AddIO(doc, line, tipo, quant);
                }

                if (result.NotOk)
                    return result;
            }
            return Result.NewOk();
        }

        /// <summary>
        /// Finds the Iva entries with tax rate p and returns the first one's ID, or 0 when none
        /// match. The Count test guarantees that FirstOrDefault is not null.
        /// </summary>
        private static long GetIDIva(double p)
        {
            IvaList lst = new IvaList(MioApplication.SIGE.Database);
            lst.SelectByTax(p);

            if (lst.Count == 0)
                return 0;

            return lst.FirstOrDefault().ID;
        }

        internal static IntegracaoResult CanDesintegrar(Documento doc)
        {
            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult Desintegracao(Documento doc)
        {
            doc.Database.PropertiesProvider.Documento_Desintegra(doc.DocumentoID);
            doc.Database.PropertiesProvider.Documento_DesintegraStock(doc.DocumentoID);
            return IntegracaoResult.Ok();
        }

        /// <summary>
        /// Runs the same per-line checks as Integrar and the same requisition update. It moves no
        /// stock, leaves products unchanged and does not set doc.Total.
        /// </summary>
        internal static IntegracaoResult IntegrarApenasContas(Documento doc)
        {
            for (int n = 0; n < doc.Linhas.Count; n++)
            {
                DocumentoLinha line = doc.Linhas[n];

                if (line.Tipo == DocumentoLinhaTipos.StockInicial)
                {
                    if (doc.Linhas[n].Produto == null)
                        return IntegracaoResult.Linha_ProdutoNull();

                    if (line.Produto.Iva == null || 
                        (line.Produto.Iva.CodigoTipo != IvaTipoCodigoTipos.Isenta && Escola.Get().VerificaIsento))
                        return IntegracaoResult.ProdutoComIvaMalConfigurado();

                    if (doc.Linhas[n].Quant == 0)
                        return IntegracaoResult.Linha_QuantidadeErrada();
                }
            }

            if (doc.Requisicao != null)
            {
                doc.Database.PropertiesProvider.UpdateEstadoRequisicao(doc.ID, doc.Requisicao.ID, MioApplication.PostoID, MioApplication.Operador.ID);
            }

            return IntegracaoResult.Ok();
        }
    }
}
