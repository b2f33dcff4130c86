/*
 * Reverses an order note with every sign flipped relative to the order-note posting. CanIntegrar
 * has the same user, account and advances-parameter checks, but it accepts only order and comment
 * lines, so no stock check is needed. Integrar credits the document account, debits the user's
 * advances account per order line, and posts the transfer entries with opposite signs. It inserts
 * an order row with negated quantity for each order line. Desintegracao runs the same two provider
 * routines as the order note.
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
    class NotaEncomendaExtorno
    {
        internal static IntegracaoResult CanIntegrar(Documento doc)
        {
            // Checks run in order and the first failure is returned.
            if (doc.Utilizador == null)
                return IntegracaoResult.UtilizadorNull();

            if (doc.Conta == null)
                return IntegracaoResult.UtilizadorContaNull();

            if (MioApplication.SIGE.Params.AdiatamentosUtilizadores == null)
                return IntegracaoResult.ContaAdiantamentosUtilizadoresNull();

            // The first rejected line ends the scan; with no lines the result is Ok.
            for (int n = 0; n < doc.Linhas.Count; n++)
            {
                DocumentoLinha line = doc.Linhas[n];

                switch (line.Tipo)
                {
                    case DocumentoLinhaTipos.LinhaEncomemnda:
                        { break; }
                    case DocumentoLinhaTipos.Comentario:
                        { break; }

                    // Article lines are rejected here too, so a reversal can only carry order and
                    // comment lines.
                    case DocumentoLinhaTipos.LinhaArtigo:
                    case DocumentoLinhaTipos.LinhaMaterias:
                    case DocumentoLinhaTipos.LinhaLevantamento:
                        return IntegracaoResult.LinhaTipoInconsistente();

                    default:
                        return IntegracaoResult.LinhaTipoDesconhecido();
                }
            }
            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult Integrar(Integracao di, Documento doc)
        {
            // The total is posted negatively here, so with a total of 50 and order lines of 30 and
            // 20 the account gets -50 and the advances account gets +30 and +20.
            di.AddCC(doc.Conta.Plano, doc, -doc.Totais.TotalComIva);

            for (int n = 0; n < doc.Linhas.Count; n++)
            {
                DocumentoLinha line = doc.Linhas[n];

                if (line.Tipo == DocumentoLinhaTipos.LinhaEncomemnda)
                {
                    di.AddCC(doc.Utilizador.ContaAdiatamentosUtilizadores, doc, line.TotalComIva);

                    // The conditions are the same as for the order note; only the signs of the
                    // three entries below differ.
                    if (doc.refUtilizadorConta > 0 && !doc.IsFacturaRecibo && MioApplication.SIGE.Database.EntidadeActual != null
                        && !MioApplication.SIGE.Database.EntidadeActual.Principal && line.TotalComIva != 0
                        && !MioApplication.SIGE.Sistema.Params.MultiEntidadeEmBaseDadosUnica)
                    {
                        // For a line total of 40 this posts +40 to the document account, -40 to
                        // the counterpart plan, and -40 for the other entity.
                        di.AddCCDescricao(doc.Conta.Plano, line.TotalComIva, MioResources.Transf + " " + doc.Descricao);
                        di.AddCCDescricao(Plano.GetByID(MioApplication.SIGE.Database, MioApplication.SIGE.Database.EntidadeActual.refPlanoContrapartida), -line.TotalComIva, MioResources.Transf + " " + doc.Descricao);
                        doc.AddCCOutraEntidade(doc.Conta.Plano, -line.TotalComIva, MioResources.Transf + " " + doc.Descricao, MioApplication.SIGE.Database.EntidadeActual.DatabaseName);
                    }

                    // The order row stores the negated quantity while keeping the line total
                    // positive. The new order ID is not written back to the line.
                    tblEncomendaOrder order = new tblEncomendaOrder();
                    order.FillData(doc.Utilizador.ID,
                        doc.Utilizador.ContaAdiatamentosUtilizadores.ID,
                        line.refProduto,
                        doc.Data,
                        doc.Descricao,
                        -line.Quant,
                        line.TotalComIva,
                        line.ID);

                    order.Insert();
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
            // Undoing runs the provider routines for document postings and stock, keyed by
            // DocumentoID.
            doc.Database.PropertiesProvider.Documento_Desintegra(doc.DocumentoID);
            doc.Database.PropertiesProvider.Documento_DesintegraStock(doc.DocumentoID);

            return IntegracaoResult.Ok();
        }

    }
}
