/*
 * Wraps the outcome of cancelling orders. A cancellation-document result maps to ok or
 * ErrorDocumentResult and is kept for its message, and an exception maps to error. GetErrorMsg
 * composes the text shown to the user.
 */
using System;
using QuabeLor.Strings;

namespace QuabeLor.Sige3.Encomendas
{
    public class PosEncomendasOrderAbortResult
    {
        #region Enums

        public enum Results
        {
            ok,
            ErrorDocumentResult,
            error,
        }
        #endregion

        #region Builders

        private Results _result;
        private Exception _ex;
        CreateCancelDocumentResult _res;

        internal PosEncomendasOrderAbortResult(Results result)
        {
            _result = result;
        }

        /// <summary>
        /// The document result is stored in both cases, so on success DocumentResult also gives
        /// access to the created document.
        /// </summary>
        internal PosEncomendasOrderAbortResult(CreateCancelDocumentResult res)
        {
            if (res.Ok)
                _result = Results.ok;
            else
                _result = Results.ErrorDocumentResult;
            _res = res;
        }

        internal PosEncomendasOrderAbortResult(Exception ex)
            : this(Results.error)
        {
            _ex = ex;
        }

        #endregion

        public Results Result { get { return _result; } }
        public bool Ok { get { return _result == Results.ok; } }
        public Exception Exception { get { return _ex; } }

        public CreateCancelDocumentResult DocumentResult { get { return _res; } }

        public string MioResouerces {set;get;}

        public string GetErrorMsg()
        {
            switch (_result)
            {
                case Results.ok:
                    return "";
                case Results.ErrorDocumentResult:
                    // Prefixes the nested result's own message, such as the missing-series or
                    // nothing-selected text.
                    return MioResources.ErroAoCriarDocumento + ": " + DocumentResult.GetErrorMsg();
                case Results.error:
                    return MioResources.ErroInterno;
                default:
                    
                    return MioResources.ErroInesperado;
            }
        }


    }
}
