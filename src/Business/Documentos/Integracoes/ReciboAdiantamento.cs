/*
 * Advance receipts pass their validation and posting to the IntegracaoUtils cash routines, with
 * empty extra arguments. Undoing is refused once the document references a cash close. When it is
 * allowed, the provider routine runs and every payment is marked deleted. IntegrarApenasContas
 * posts only the two account entries.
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

namespace QuabeLor.Business.Documentos.Integracoes
{
    class ReciboAdiantamento
    {
        internal static IntegracaoResult CanIntegrar(Documento doc)
        {
            return IntegracaoUtils.CanIntegrarComCaixa(doc, null);
        }

        internal static IntegracaoResult Integrar(Integracao di, Documento doc)
        {
            return IntegracaoUtils.IntegrarComCaixa(di, doc, null, 0m, null);
        }

        internal static IntegracaoResult CanDesintegrar(Documento doc)
        {
            // A positive cash-close reference means the cash session is closed, so the receipt can
            // no longer be undone.
            if (doc.refFechoCaixa > 0)
                return IntegracaoResult.CaixaFechado();
            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult Desintegracao(Documento doc)
        {
            doc.Database.PropertiesProvider.Documento_Desintegra(doc.DocumentoID);

            // Each payment is flagged deleted and saved on its own.
            foreach (DocumentoPagamento pag in doc.Pagamentos)
            {
                pag.deleted = QuabeLor.Data.Deleteds.Deleted;
                pag.Update();
            }
            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult IntegrarApenasContas(Integracao di, Documento doc)
        {
            // The total is posted positive to the cash account and negative to the third party's
            // account, so a receipt of 100 gives +100 and -100.
            di.AddCC(MioApplication.SIGE.Params.Caixa, doc, doc.Totais.TotalComIva);
            di.AddCC(doc.Terceiro.Conta, doc, -doc.Totais.TotalComIva);
            return IntegracaoResult.Ok();
        }
    }
}
