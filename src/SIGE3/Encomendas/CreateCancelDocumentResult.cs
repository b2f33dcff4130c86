/*
 * Carries the outcome of building a cancellation document. Each internal constructor fixes the
 * result code and stores at most one payload: the document, an exception or a message. GetErrorMsg
 * turns that code into text for display. The document, exception and message constructors chain to
 * the result-code constructor, so the code and its payload are set together.
 */
using System;
using QuabeLor.Business.Documentos;
using QuabeLor.Business;
using QuabeLor.Strings;

namespace QuabeLor.Sige3.Encomendas
{
    public class CreateCancelDocumentResult
    {
        #region Enums

        public enum Results
        {
            ok,
            NenhumLivroSeleccionado,
            SerieNull,
            error,
            ErrorMessage,
        }
        #endregion

        #region Builders
        private string _erro;
        private Results _result;
        private Exception _ex;

        private Documento _doc;
        
        /// <summary>
        /// Used for failures with no payload, such as SerieNull or NenhumLivroSeleccionado;
        /// Documento, Exception and the message stay null.
        /// </summary>
        internal CreateCancelDocumentResult(Results result)
        {
            _result = result;
        }

        internal CreateCancelDocumentResult(Documento doc)
            : this(Results.ok)
        {
            _doc = doc;
        }

        internal CreateCancelDocumentResult(Exception ex)
            : this(Results.error)
        {
            _ex = ex;
        }

        internal CreateCancelDocumentResult(string erro)
            : this(Results.ErrorMessage)
        {
            _erro = erro;
        }

        #endregion

        public Results Result { get { return _result; } }
        public bool Ok { get { return _result == Results.ok; } }
        public Exception Exception { get { return _ex; } }

        public Documento Documento { get { return _doc; } }

        internal string GetErrorMsg()
        {
            // ErrorMessage returns the stored text as given, which may be null. The error case
            // hides the exception behind a generic message, so Exception must be read for details.
            switch (_result)
            {
                case Results.ok:
                    return "";
                case Results.SerieNull:
                    return MioResources.FaltaConfigurarSerie;
                case Results.NenhumLivroSeleccionado:
                    return MioResources.NaoFoiSeleccionadoQualquerItem;
                case Results.error:
                    return MioResources.ErroInterno;
                case Results.ErrorMessage:
                    return _erro;
                default:
                    return MioResources.ErroInesperado;
            }
        }
    }
}
