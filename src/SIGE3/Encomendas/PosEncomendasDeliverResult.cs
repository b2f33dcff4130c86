/*
 * Wraps the outcome of a delivery. A sale-document result maps to ok or ErroCriarDocumento, and an
 * exception maps to error. GetErrorMsg builds the text, nesting the document result's own message
 * when document creation failed.
 */
using System;
using QuabeLor.Business.Documentos;
using QuabeLor.Business;
using QuabeLor.Strings;

namespace QuabeLor.Sige3.Encomendas
{
    public class PosEncomendasDeliverResult
    {
        public enum Results
        {
            ok,
            SaldoInsuficiente,
            ErroCriarDocumento,
            error,
        }

        #region Builders

        Results _result;
        CreateSellDocumentResult _res;
        Exception _ex;

        /// <summary>
        /// res must not be null: its Ok is read here, and GetErrorMsg later calls its GetErrorMsg.
        /// </summary>
        internal PosEncomendasDeliverResult(CreateSellDocumentResult res)
        {
            _res = res;
            if (_res.Ok)
                _result = Results.ok;
            else
                _result = Results.ErroCriarDocumento;
        }

        internal PosEncomendasDeliverResult(Exception ex)
        {
            _result = Results.error;
            _ex = ex;
        }

        internal PosEncomendasDeliverResult(Results result)
        {
            _result = result;
        }


        #endregion

        public Results Result { get { return _result; } }
        public CreateSellDocumentResult DocResult { get { return _res; } }
        public Exception Exception { get { return _ex; } }

        public bool Ok { get { return _result == Results.ok; } }

        public string GetErrorMsg()
        {
            switch (_result)
            {
                case Results.SaldoInsuficiente:
                    return MioResources.SaldoInsuficiente;
                case Results.ErroCriarDocumento:
                    return MioResources.ErroAoCriarDocumento + ": " + _res.GetErrorMsg();
                // The exception is not included in the message; callers read Exception for the
                // details.
                case Results.error:
                    return MioResources.ErroInterno;
                case Results.ok:
                    return "";
                default:
                    return _result.ToString();
            }
        }

    }
}
