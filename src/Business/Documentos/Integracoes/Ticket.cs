/*
 * Posts ticket sales through IntegrarVenda, using the account plan of the document's user account
 * as the counterpart. Every entry point first applies the same gate: when Licenca.Regiao is not 3,
 * ConfigDocs.IsCertificado holds, and either the document's year or the current year is after
 * 2012, it returns TipoDeDocumentoInvalido and does nothing else. Past the gate, CanIntegrar also
 * requires a user with an account that has a plan. Undoing removes account entries and stock
 * movements before IntegrarVenda.Desintegrar runs.
 */
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Planos;
using QuabeLor.Business.Licences;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Documentos.Integracoes
{
    class Ticket
    {
        internal static IntegracaoResult CanIntegrar(QuabeLor.Business.Documentos.Documento doc)
        {
            if (Licenca.Regiao != 3 && ConfigDocs.IsCertificado && (doc.Data.Year > 2012 || Sige3AppBase.Now.Year > 2012))
                return IntegracaoResult.TipoDeDocumentoInvalido(doc.TipoDocumentoTipo);
            else if (doc.Utilizador == null)
                return IntegracaoResult.UtilizadorNull();
            else if (doc.Conta == null)
                return IntegracaoResult.UtilizadorContaNull();
            else if (doc.Conta.Plano == null)
                return IntegracaoResult.UtilizadorContaNull();

            return IntegrarVenda.CanIntegrar(doc);
        }

        internal static IntegracaoResult Integrar(Integracao di, Documento doc)
        {
            if (Licenca.Regiao != 3 && ConfigDocs.IsCertificado && (doc.Data.Year > 2012 || Sige3AppBase.Now.Year > 2012))
                return IntegracaoResult.TipoDeDocumentoInvalido(doc.TipoDocumentoTipo);

            // The two-argument form always integrates stock. The overload repeats the gate, so
            // callers that pick the stock flag themselves are gated too.
            return Integrar(di, doc, true);
        }
        internal static IntegracaoResult Integrar(Integracao di, Documento doc, bool integraStock)
        {
            if (Licenca.Regiao != 3 && ConfigDocs.IsCertificado && (doc.Data.Year > 2012 || Sige3AppBase.Now.Year > 2012))
                return IntegracaoResult.TipoDeDocumentoInvalido(doc.TipoDocumentoTipo);

            return IntegrarVenda.Integrar(di, doc, doc.Conta.Plano, integraStock);
        }

        internal static IntegracaoResult CanDesintegrar(QuabeLor.Business.Documentos.Documento doc)
        {
            if (Licenca.Regiao != 3 && ConfigDocs.IsCertificado && (doc.Data.Year > 2012 || Sige3AppBase.Now.Year > 2012))
                return IntegracaoResult.TipoDeDocumentoInvalido(doc.TipoDocumentoTipo);

            return IntegrarVenda.CanDesintegrar(doc);
        }

        internal static IntegracaoResult Desintegracao(QuabeLor.Business.Documentos.Documento doc)
        {
            if (Licenca.Regiao != 3 && ConfigDocs.IsCertificado && (doc.Data.Year > 2012 || Sige3AppBase.Now.Year > 2012))
                return IntegracaoResult.TipoDeDocumentoInvalido(doc.TipoDocumentoTipo);

            // The document's account entries and stock movements are cleared here before the
            // shared sales undo runs, and its result is returned.
            doc.Database.PropertiesProvider.Documento_Desintegra(doc.DocumentoID);
            doc.Database.PropertiesProvider.Documento_DesintegraStock(doc.DocumentoID);
            return IntegrarVenda.Desintegrar(doc);
        }

        internal static IntegracaoResult IntegrarApenasContas(Integracao di, QuabeLor.Business.Documentos.Documento doc)
        {
            if (Licenca.Regiao != 3 && ConfigDocs.IsCertificado && (doc.Data.Year > 2012 || Sige3AppBase.Now.Year > 2012))
                return IntegracaoResult.TipoDeDocumentoInvalido(doc.TipoDocumentoTipo);

            // Only the account entries are posted, against the user's account plan.
            return IntegrarVenda.IntegrarApenasContas(di, doc, doc.Conta.Plano);
        }
    }
}
