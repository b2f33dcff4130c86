/*
 * Carries the outcome of an order session as a Results code, with the document result or the
 * exception behind a failure. Each internal constructor sets the code once, and GetErrorMsg turns
 * the code into a resource message.
 */
using System;

namespace QuabeLor.Sige3.Encomendas
{
    public class PosCaucaoOrderSessionResult
    {
        public enum Results
        {
            Ok = 0,
            NenhumaCaucaoSeleccionada = 1,
            SaldoInsuficiente = 2,
            DocumentError = 3,
            Error = 4,
        }


        private Results _result;

        internal PosCaucaoOrderSessionResult(Results result)
        {
            _result = result;
        }

        internal PosCaucaoOrderSessionResult(PosDocumentOrderResult res)
        {
            // Any document result that is not Ok maps to DocumentError, and the result is kept for
            // its message.
            if (res.Ok) _result = Results.Ok;
            else _result = Results.DocumentError;

            _PosDocumentOrderResult = res;
        }

        internal PosCaucaoOrderSessionResult(Exception ex)
        {
            _result = Results.Error;
            // Any exception maps to Error. GetErrorMsg shows only the generic internal-error text,
            // so details must be read from Exception.
            _ex = ex;
        }


        public  Results Result { get { return _result; } }

        public  bool Ok { get { return _result == Results.Ok; } }

        private  PosDocumentOrderResult _PosDocumentOrderResult;
        public  PosDocumentOrderResult PosDocumentOrderResult { get { return _PosDocumentOrderResult; } }

        private  Exception _ex;
        public  Exception Exception { get { return _ex; } }


        public  string GetErrorMsg()
        {
            switch (_result)
            {
                case Results.Ok:
                    return "";
                case Results.NenhumaCaucaoSeleccionada:
                    return QuabeLor.Strings.MioResources.NenhumItemSeleccionado;
                case Results.SaldoInsuficiente:
                    return QuabeLor.Strings.MioResources.SaldoInsuficiente;
                case Results.DocumentError:
                    // This branch reads _PosDocumentOrderResult, which only the
                    // PosDocumentOrderResult constructor sets.
                    return QuabeLor.Strings.MioResources.ErroAoCriarDocumento  + ": " + _PosDocumentOrderResult.GetErrorMsg();
                case Results.Error:
                    return QuabeLor.Strings.MioResources.ErroInterno;
                default:
                    // Reached only for values outside the five declared codes, e.g. an integer
                    // such as 5 cast to Results.
                    return QuabeLor.Strings.MioResources.ErroInesperado;
            }
        }
    }
}
