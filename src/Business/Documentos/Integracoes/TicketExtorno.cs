/*
 * Posts reversals of ticket sales through IntegrarVendaDevolucao, passing the origin document and
 * the user's account plan. Each entry point first applies the same gate as for tickets: when
 * Licenca.Regiao is not 3, documents are certified and either the document's year or the current
 * year is after 2012, it returns TipoDeDocumentoInvalido. CanIntegrar then requires a user with an
 * account that has a plan. There is no posting form without the stock flag, so callers must always
 * choose whether stock is integrated.
 */
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Planos;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Licences;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Documentos.Integracoes
{
    class TicketExtorno
    {
        internal static IntegracaoResult CanIntegrar(QuabeLor.Business.Documentos.Documento doc, Documento docOrigem)
        {
            if (Licenca.Regiao != 3 && ConfigDocs.IsCertificado && (doc.Data.Year > 2012 || Sige3AppBase.Now.Year > 2012))
                return IntegracaoResult.TipoDeDocumentoInvalido(doc.TipoDocumentoTipo); 
            else if (doc.Utilizador == null)
                return IntegracaoResult.UtilizadorNull();
            else if (doc.Conta == null)
                return IntegracaoResult.UtilizadorContaNull();
            else if (doc.Conta.Plano == null)
                return IntegracaoResult.UtilizadorContaNull();

            // The origin document is used only by the return checks and the return posting; the
            // undo and accounts-only paths work from the reversal alone.
            return IntegrarVendaDevolucao.CanIntegrar(doc, docOrigem);
        }

        internal static IntegracaoResult Integrar(Integracao di, QuabeLor.Business.Documentos.Documento doc, Documento docOrigem, bool integraStock)
        {
            if (Licenca.Regiao != 3 && ConfigDocs.IsCertificado && (doc.Data.Year > 2012 || Sige3AppBase.Now.Year > 2012))
                return IntegracaoResult.TipoDeDocumentoInvalido(doc.TipoDocumentoTipo);
            // The counterpart is the reversal's own user account plan, which CanIntegrar requires
            // to be present.
            return IntegrarVendaDevolucao.Integrar(di, doc, doc.Conta.Plano, docOrigem, integraStock);
        }

        internal static IntegracaoResult CanDesintegrar(QuabeLor.Business.Documentos.Documento doc)
        {
            if (Licenca.Regiao != 3 && ConfigDocs.IsCertificado && (doc.Data.Year > 2012 || Sige3AppBase.Now.Year > 2012))
                return IntegracaoResult.TipoDeDocumentoInvalido(doc.TipoDocumentoTipo);

            return IntegrarVendaDevolucao.CanDesintegrar(doc);
        }

        internal static IntegracaoResult Desintegracao(QuabeLor.Business.Documentos.Documento doc)
        {
            if (Licenca.Regiao != 3 && ConfigDocs.IsCertificado && (doc.Data.Year > 2012 || Sige3AppBase.Now.Year > 2012))
                return IntegracaoResult.TipoDeDocumentoInvalido(doc.TipoDocumentoTipo);

            // Account entries and stock movements are removed before the shared return undo runs,
            // and its result is returned.
            doc.Database.PropertiesProvider.Documento_Desintegra(doc.DocumentoID);
            doc.Database.PropertiesProvider.Documento_DesintegraStock(doc.DocumentoID);
            return IntegrarVendaDevolucao.Desintegrar(doc);
        }

        internal static IntegracaoResult IntegrarApenasContas(Integracao di, Documento doc)
        {
            if (Licenca.Regiao != 3 && ConfigDocs.IsCertificado && (doc.Data.Year > 2012 || Sige3AppBase.Now.Year > 2012))
                return IntegracaoResult.TipoDeDocumentoInvalido(doc.TipoDocumentoTipo);

            // Only the account entries are posted, with no stock or origin document involved.
            return IntegrarVendaDevolucao.IntegrarApenasContas(di, doc, doc.Conta.Plano);
        }
    }
}
