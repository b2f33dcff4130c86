/*
 * Outcome of an order session. It holds either a plain status for checks that fail before any
 * write, the wrapped document result, or a caught exception. GetErrorMsg builds the text shown for
 * each case.
 */
using System;
using QuabeLor.Strings;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Integracoes;

namespace QuabeLor.Sige3.Encomendas
{
    public class PosEncomendasOrderSessionResult
    {
        private Results _result;
        private PosDocumentOrderResult _PosDocumentOrderResult;
        private Exception _ex;

        internal PosEncomendasOrderSessionResult(Results result)
        {
            _result = result;
        }

        /// <summary>
        /// The session result is Ok exactly when the document result is. Otherwise it becomes
        /// DocumentError and keeps the inner result for its message.
        /// </summary>
        internal PosEncomendasOrderSessionResult(PosDocumentOrderResult res)
        {
            if (res.Ok) _result = Results.Ok;
            else _result = Results.DocumentError;
            _PosDocumentOrderResult = res;
        }

        internal PosEncomendasOrderSessionResult(Exception ex)
        {
            _result = Results.Error;
            _ex = ex;
        }

        public Results Result
        {
            get
            {
                return _result;
            }
        }

        public bool Ok
        {
            get
            {
                return _result == Results.Ok;
            }
        }

        public PosDocumentOrderResult PosDocumentOrderResult
        {
            get
            {
                return _PosDocumentOrderResult;
            }
        }


        public Exception Exception
        {
            get
            {
                return _ex;
            }
        }

        public string GetErrorMsg()
        {
            switch (_result)
            {
                case Results.Ok:
                    return "";
                case Results.NenhumLivroSeleccionado:
                    return MioResources.NenhumItemSeleccionado;
                case Results.SaldoInsuficiente:
                    return MioResources.SaldoInsuficiente;
                case Results.DocumentError:
                    // Prefixes the inner document message. For example, a missing series gives the
                    // document-creation error text followed by the series configuration text.
                    return MioResources.ErroAoCriarDocumento+": "+_PosDocumentOrderResult.GetErrorMsg();
                case Results.Error:
                    // Only a generic text is returned; the exception itself is available through
                    // Exception.
                    return MioResources.ErroInterno;
                default:
                    return MioResources.ErroInesperado;
            }
        }



        public enum Results
        {
            Ok,
            NenhumLivroSeleccionado,
            SaldoInsuficiente,
            DocumentError,
            Error,
        }




    }
}
