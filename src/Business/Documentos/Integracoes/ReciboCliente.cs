/*
 * Posts customer receipts through the shared cash logic in IntegracaoUtils. If a penalty document
 * is attached and not yet saved, it is saved and posted first, and then the matching receipt line
 * is linked to it. The first line carrying a withholding tax supplies that tax and its amount,
 * with the sign flipped. Undoing removes the account entries, reverses the receipt allocations and
 * marks every receipt allocation and payment as deleted. IntegrarApenasContas posts only the cash
 * and customer entries, without any receipt handling.
 */
using System.Collections.Generic;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Planos;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Documentos.FechosCaixa;
using QuabeLor.Business.Documentos.Recibos;
using QuabeLor.Business.Documentos.Integracoes;
using QuabeLor.Business.Produtos.Retencoes;

namespace QuabeLor.Business.Documentos.Integracoes
{
    class ReciboCliente
    {
        internal static IntegracaoResult CanIntegrar(Documento doc)
        {
            return IntegracaoUtils.CanIntegrarComCaixa(doc);
        }

        internal static IntegracaoResult Integrar(Integracao di, Documento doc)
        {
            if (doc.DocumentoMulta != null && doc.DocumentoMulta.ID == 0)
            {
                // The line is found by the penalty's description before insertion, because the
                // penalty's automatic description is applied on save and the line is then renamed
                // to match it.
                DocumentoLinha lineMulta = doc.Linhas.Find(p => p.Descricao == doc.DocumentoMulta.Descricao);

                doc.DocumentoMulta.DescricaoAutomatica = true;
                doc.DocumentoMulta.InsertAndIntegrate(false);

                if (lineMulta != null)
                {
                    lineMulta.Descricao = doc.DocumentoMulta.GetAutoDescricao();
                    // The penalty's ID exists only after InsertAndIntegrate, so the link to it can
                    // be written only at this point.
                    lineMulta.RecRefDocumento = doc.DocumentoMulta.ID;
                    lineMulta.Update();
                }
            }

            decimal retvalue = 0;
            RetencaoFonte ret = null;
            // Only the first withholding line is used; any others are ignored. Example: a line
            // with PrecoUnitario -15 gives a withholding value of 15.
            List<DocumentoLinha> retlines = doc.Linhas.FindAll(p => p.RetencaoFonte != null);
            if (retlines.Count > 0)
            {
                ret = retlines[0].RetencaoFonte;
                retvalue = retlines[0].PrecoUnitario * decimal.MinusOne;
            }

            return IntegracaoUtils.IntegrarComCaixa(di, doc, ret, retvalue);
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
            // If the receipt values cannot be reversed, the method returns before any allocation
            // or payment is marked deleted.
            if (!DocumentoReciboList.Desintegra(doc.DocumentoID))
                return IntegracaoResult.Documento_NaoGravado(Strings.MioResources.Erro_ao_anular_valores_do_recibo);

            foreach (DocumentoRecibo item in doc.Recibos)
            {
                // Records are soft-deleted by setting the deleted flag and saving them, not by
                // removing them.
                item.deleted = Deleteds.Deleted;
                item.Update();
            }

            foreach (DocumentoPagamento item in doc.Pagamentos)
            {
                item.deleted = Deleteds.Deleted;
                item.Update();
            }

            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult IntegrarApenasContas(Integracao di, Documento doc)
        {
            // Cash receives the total as a positive amount and the customer's account is credited
            // by the same amount, so the pair balances.
            di.AddCC(MioApplication.SIGE.Params.Caixa, doc, doc.Totais.TotalComIva);
            di.AddCC(doc.Terceiro.Conta, doc, -doc.Totais.TotalComIva);
            return IntegracaoResult.Ok();
        }
    }
}
