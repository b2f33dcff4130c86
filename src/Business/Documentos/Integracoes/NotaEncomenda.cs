/*
 * Validates and posts order notes against a user's advances account. CanIntegrar requires a user,
 * an account and the global advances parameter, and accepts only order, comment and article lines,
 * checking stock for article lines. Integrar posts the document total to the account's plan and
 * the opposite amount per order line to the user's advances account, may add inter-entity transfer
 * entries, and inserts a tblEncomendaOrder row linked back to each order line. Integrar
 * dereferences doc.Conta and doc.Utilizador without checking them, so those checks live only in
 * CanIntegrar.
 */
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Config;
using QuabeLor.BusinessLayer.IOs;
using QuabeLor.Business.Pos;
using QuabeLor.Sige3.Data;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Taxes.IVA;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Planos;
using QuabeLor.Strings;

namespace QuabeLor.Business.Documentos.Integracoes
{
    class NotaEncomenda
    {
        internal static IntegracaoResult CanIntegrar(Documento doc)
        {
            // Checks run in a fixed order and the first failure is returned.
            if (doc.Utilizador == null)
                return IntegracaoResult.UtilizadorNull();

            if (doc.Conta == null)
                return IntegracaoResult.UtilizadorContaNull();

            if (MioApplication.SIGE.Params.AdiatamentosUtilizadores == null)
                return IntegracaoResult.ContaAdiantamentosUtilizadoresNull();

            IntegracaoResult result;

            // The first line of a rejected type ends the scan; a document with no lines returns
            // Ok.
            for (int n = 0; n < doc.Linhas.Count; n++)
            {
                DocumentoLinha line = doc.Linhas[n];

                switch (line.Tipo)
                {
                    // Order lines need no check here; Integrar is what posts them.
                    case DocumentoLinhaTipos.LinhaEncomemnda:
                        { break; }

                    case DocumentoLinhaTipos.Comentario:
                        { break; }

                    case DocumentoLinhaTipos.LinhaArtigo:
                        { 
                            // A failed stock check is returned at once, so later lines are never
                            // checked.
                            result = CanIntegrarProduto(line);
                            if (!result.IsOk())
                                return result; 
                            break; 
                        }
                        
                    // Materials and pickup lines are valid types but not for this document, which
                    // is reported differently from an unknown type.
                    case DocumentoLinhaTipos.LinhaMaterias:
                    case DocumentoLinhaTipos.LinhaLevantamento:
                        return IntegracaoResult.LinhaTipoInconsistente();

                    default:
                        return IntegracaoResult.LinhaTipoDesconhecido();
                }
            }
            return IntegracaoResult.Ok();
        }

        private static IntegracaoResult CanIntegrarProduto(DocumentoLinha line)
        {
            // Only article lines that have a product are checked; a line with a null product
            // passes. The stock test uses the line quantity and a null second argument.
            if (line.Tipo == DocumentoLinhaTipos.LinhaArtigo && line.Produto != null)
            {
                if (line.Produto.GetBusiness().CanSellStock(line.Quant, null))
                    return IntegracaoResult.Ok();
                else
                    return IntegracaoResult.StockExcedido(line.Produto.Descricao);
            }
            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult Integrar(Integracao di, Documento doc)
        {
            // The whole-document total is posted once, positive, before any line. Each order line
            // then posts its own total negatively, so with a total of 50 and order lines of 30 and
            // 20 the account gets +50 and the advances account gets -30 and -20.
            di.AddCC(doc.Conta.Plano, doc, doc.Totais.TotalComIva);

            for (int n = 0; n < doc.Linhas.Count; n++)
            {
                DocumentoLinha line = doc.Linhas[n];

                if (line.Tipo == DocumentoLinhaTipos.LinhaEncomemnda)
                {
                    di.AddCC(doc.Utilizador.ContaAdiatamentosUtilizadores, doc, -line.TotalComIva);

                    // Transfer entries are added only when every condition holds: a positive
                    // user-account reference, not an invoice-receipt, a current entity that exists
                    // and is not the principal one, a nonzero line total, and multi-entity is not
                    // kept in a single database.
                    if (doc.refUtilizadorConta > 0 && !doc.IsFacturaRecibo  && MioApplication.SIGE.Database.EntidadeActual != null
                        && !MioApplication.SIGE.Database.EntidadeActual.Principal && line.TotalComIva != 0
                        && !MioApplication.SIGE.Sistema.Params.MultiEntidadeEmBaseDadosUnica)
                    {
                        // For a line total of 40 this posts -40 to the document account, +40 to
                        // the current entity's counterpart plan, and +40 recorded on the document
                        // for the other entity, named by its database.
                        di.AddCCDescricao(doc.Conta.Plano, -line.TotalComIva, MioResources.Transf + " " + doc.Descricao);
                        di.AddCCDescricao(Plano.GetByID(MioApplication.SIGE.Database, MioApplication.SIGE.Database.EntidadeActual.refPlanoContrapartida), line.TotalComIva, MioResources.Transf + " " + doc.Descricao);
                        doc.AddCCOutraEntidade(doc.Conta.Plano, line.TotalComIva, MioResources.Transf + " " + doc.Descricao, MioApplication.SIGE.Database.EntidadeActual.DatabaseName);
                    }
					
                    // One order row is created per order line. Insert must run before order.ID is
                    // read below.
                    tblEncomendaOrder order = new tblEncomendaOrder();
                    order.FillData(doc.Utilizador.ID,
                    doc.Utilizador.ContaAdiatamentosUtilizadores.ID,
                        line.refProduto,
                        doc.Data,
                        doc.Descricao,
                        line.Quant,
                        line.TotalComIva,
                        line.ID);

                    order.Insert();
                    // Saving the new order ID on the line and persisting it links the line to its
                    // order row.
                    line.refEncomendaOrder = order.ID;
                    line.Update();
                }
            }

            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult CanDesintegrar(Documento doc)
        {
            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult Desintegracao(Documento doc)
        {
            // Undoing runs two provider routines keyed by DocumentoID, first for the document
            // postings and then for stock.
            doc.Database.PropertiesProvider.Documento_Desintegra(doc.DocumentoID);
            doc.Database.PropertiesProvider.Documento_DesintegraStock(doc.DocumentoID);
            
            return IntegracaoResult.Ok();
        }
    }
}
