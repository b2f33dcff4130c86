/*
 * Posts reversals of customer receipts. The cash entries go through IntegracaoUtils first, and
 * then the original receipt's allocations are copied onto the reversal with their amounts negated,
 * and the original's ticket is deleted. Undoing follows the receipt's own undo steps and also
 * deletes the reversal's ticket.
 */
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Planos;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Documentos.Integracoes;
using QuabeLor.Business.Documentos.Recibos;
using QuabeLor.Business.Documentos.FechosCaixa;

namespace QuabeLor.Business.Documentos.Integracoes
{
    class ReciboClienteExtorno
    {
        internal static IntegracaoResult CanIntegrar(Documento doc)
        {
            return IntegracaoUtils.CanIntegrarComCaixa(doc);
        }

        internal static IntegracaoResult Integrar(Integracao di, Documento doc)
        {
            IntegracaoResult res = IntegracaoUtils.IntegrarComCaixa(di, doc);

            // If the cash posting fails, the method returns before any allocation is copied or any
            // ticket is deleted.
            if (!res.IsOk())
                return res;

            Documento docre = Documento.GetByID(doc.Database, doc.refDocumentoExtorno);

            // With no reversed receipt found, only the cash entries are posted.
            if (docre != null && docre.ID > 0)
            {
                DocumentoReciboList recibos = new DocumentoReciboList(Sige3.Business.Sige3AppBase.Database);
                recibos.SelectByRecibo(docre);
                foreach (DocumentoRecibo item in recibos)
                {
                    // Each allocation of the original receipt is cloned onto this document with
                    // its amount negated, so together they cancel. Example: an allocation of
                    // 120.00 gets a copy of -120.00.
                    DocumentoRecibo n = item.Clone();
                    n.refRecibo = doc.DocumentoID;
                    n.Valor *= decimal.MinusOne;
                    n.Insert();
                }

                DocumentoTicket ticken = DocumentoTicketList.GetByDocumento(docre.ID);

                if (ticken != null)
                    ticken.Delete();
            }

            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult CanDesintegrar(Documento doc)
        {
            if (doc.refFechoCaixa > 0)
                return IntegracaoResult.CaixaFechado();

            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult Desintegracao(Documento doc)
        {
            doc.Database.PropertiesProvider.Documento_Desintegra(doc.DocumentoID);
            // If the receipt values cannot be reversed, the method returns without marking
            // anything deleted or deleting the ticket.
            if (!DocumentoReciboList.Desintegra(doc.DocumentoID))
                return IntegracaoResult.Documento_NaoGravado(Strings.MioResources.Erro_ao_anular_valores_do_recibo);

            foreach (DocumentoRecibo item in doc.Recibos)
            {
                item.deleted = Deleteds.Deleted;
                item.Update();
            }

            foreach (DocumentoPagamento item in doc.Pagamentos)
            {
                item.deleted = Deleteds.Deleted;
                item.Update();
            }

            // This deletes the ticket of the reversal document itself, whereas Integrar deletes
            // the ticket of the original receipt.
            DocumentoTicket ticken = DocumentoTicketList.GetByDocumento(doc.ID);

            if (ticken != null)
                ticken.Delete();

            return IntegracaoResult.Ok();
        }
    }
}
