/*
 * Checks and applies the integration of a document through the shared cash-box routine in
 * IntegracaoUtils, and undoes it. CanIntegrar and Integrar forward the optional origin cash plan
 * with no extra arguments. Desintegration is refused once the document is tied to a cash closing;
 * otherwise the database clears the integration and every payment of the document is flagged as
 * deleted.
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


namespace QuabeLor.Business.Documentos.Integracoes
{
    internal class Carregamento
    {
        internal static IntegracaoResult CanIntegrar(Documento doc, Plano caixaOrigem = null)
        { 
            return IntegracaoUtils.CanIntegrarComCaixa(doc, caixaOrigem);
        }

        /// <summary>
        /// The third and fourth arguments are fixed to null and 0; only the document and the
        /// optional origin plan vary.
        /// </summary>
        internal static IntegracaoResult Integrar(Integracao di, Documento doc, Plano caixaOrigem = null)
        {    
            return IntegracaoUtils.IntegrarComCaixa(di, doc, null, 0, caixaOrigem);
        }
        
        internal static IntegracaoResult CanDesintegrar(Documento doc)
        {
            // A positive refFechoCaixa links the document to a cash closing, so it can no longer
            // be undone; zero lets desintegration go ahead.
            if (doc.refFechoCaixa>0)
                return IntegracaoResult.CaixaFechado();
            return IntegracaoResult.Ok();
        }

        internal static IntegracaoResult Desintegracao(Documento doc)
        {
            doc.Database.PropertiesProvider.Documento_Desintegra(doc.DocumentoID);

            // Payments are marked rather than removed: each gets the Deleted flag and is saved one
            // by one through Update.
            foreach (DocumentoPagamento item in doc.Pagamentos)
            {
                item.deleted = Deleteds.Deleted; //eliminado não sincronizado
                item.Update();
            }

            return IntegracaoResult.Ok();
        }
    }
}
