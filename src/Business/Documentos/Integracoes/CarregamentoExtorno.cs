/*
 * Mirrors Carregamento for a second document kind, but never takes an origin cash plan:
 * integration goes through the shared cash-box routine with that plan fixed to null. Undoing
 * follows the same rule: it is refused while the document is tied to a cash closing, and otherwise
 * the database clears the integration and each payment is flagged as deleted.
 */
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Data;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Planos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Business.Senhas;
using QuabeLor.Strings;
using NLog;


namespace QuabeLor.Business.Documentos.Integracoes
{
    internal class CarregamentoExtorno
    {
        internal static IntegracaoResult CanIntegrar(Documento doc)
        {
            return IntegracaoUtils.CanIntegrarComCaixa(doc, null);
        }

        internal static IntegracaoResult Integrar(Integracao di, Documento doc)
        {

            // Unlike Carregamento.Integrar, no origin plan can be given, so both optional
            // arguments and the plan are fixed (null, 0, null).
            return IntegracaoUtils.IntegrarComCaixa(di, doc, null, 0, null);
        }
        
        internal static IntegracaoResult CanDesintegrar(Documento doc)
        {
            // A refFechoCaixa above zero means the document belongs to a cash closing, which
            // blocks desintegration.
            if (doc.refFechoCaixa > 0)
                return IntegracaoResult.CaixaFechado();
            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult Desintegracao(Documento doc)
        {
            doc.Database.PropertiesProvider.Documento_Desintegra(doc.DocumentoID);
            // Each payment is flagged Deleted and saved through Update rather than removed.
            foreach (DocumentoPagamento item in doc.Pagamentos)
            {
                item.deleted = Deleteds.Deleted; //eliminado não sincronizado
                item.Update();
            }

            return IntegracaoResult.Ok();

        }


    }
}
