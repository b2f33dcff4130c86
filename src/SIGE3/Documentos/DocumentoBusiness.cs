/*
 * Document-level business adapter that forwards line access and integration to its parent
 * Documento and adjusts the user fields on it. SetUtilizador runs the base logic and logs the
 * client and its dependant count. When the one-document-per-dependant parameter is on and the
 * client has exactly one dependant, it then replaces the document's user with that dependant's
 * user. SetUtilizadorClasse copies the user's class only when class-based pricing is enabled.
 */
using QuabeLor.Business;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Integracoes;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Data;
using QuabeLor.Types;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Sige3.Documentos
{
    public class DocumentoBusiness : DocumentoBusinessBase
    {
        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();

        public DocumentoBusiness(QuabeLor.Business.Documentos.Documento doc)
            : base(doc)
        {
        }

        /// <summary>
        /// Typed view that hides the base member; the cast throws if the parent is not a Documento.
        /// </summary>
        protected new QuabeLor.Business.Documentos.Documento _parent
        { 
            get
            {
                return (QuabeLor.Business.Documentos.Documento) base._parent;
            }
        }

        public override QuabeLor.Business.Documentos.ItblDocumentoLinhaList GetLinhas()
        {
            return _parent.Linhas;
        }

        public override QuabeLor.Business.Documentos.Integracoes.IntegracaoResult Integrar(bool TransStart)
        {
            return _parent.Integrar(TransStart);
        }

        public override void SetUtilizador(QuabeLor.Business.ItblUtilizador ut)
        {
            base.SetUtilizador(ut);
            // The client part reads NULL when the document has no Terceiro, so the log line is
            // written in both cases.
            Logger.Debug("DocumentoBusiness | SetUtilizador |UmDocumentoPorDependente: " + MioApplication.SIGE.Facturacao.Params.UmDocumentoPorDependente.ToString() + 
                " | Cliente: " + (_parent.Terceiro != null ? _parent.Terceiro.Codigo + ", " + _parent.Terceiro.Nome + " | Dependentes: " + _parent.Terceiro.Dependentes.Count.ToString() : "NULL"));
            
            if (MioApplication.SIGE.Facturacao.Params.UmDocumentoPorDependente &&
                _parent.Terceiro != null && _parent.Terceiro.Dependentes.Count == 1)
            {
                // Runs after base.SetUtilizador, so this value overrides the user the base call
                // set; with zero or several dependants the base value stays.
                _parent.refUtilizador = _parent.Terceiro.Dependentes[0].UtilizadorID;
            }
        }

        public override void SetUtilizadorClasse(QuabeLor.Business.ItblUtilizador ut)
        {
            // When the parameter is off, the document's class is left as it was.
            if (MioApplication.SIGE.Params.PrecoPorClasseUtilizador)
                _parent.refUtilizadorClasse = ut.refUtilizadorClasse;
        }
    }
}
