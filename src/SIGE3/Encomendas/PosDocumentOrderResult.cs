/*
 * Carries the outcome of creating a sale document. Each constructor fixes one Results value and
 * keeps the matching detail: a document, an integration result, an exception or a message. Ok is
 * true only for the constructor given a document, and GetErrorMsg turns the other outcomes into a
 * resource text.
 */
using System;
using QuabeLor.Strings;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Integracoes;

namespace QuabeLor.Sige3.Encomendas
{
    public class PosDocumentOrderResult
    {
        private Results _result;
        private Documento _doc;
        private IntegracaoResult _IntegracaoResult;
        private Exception _ex;
        private string _mensagem;

        public PosDocumentOrderResult(Documento doc)
        {
            _result = Results.ok;
            _doc = doc;
        }

        public PosDocumentOrderResult(Results result)
        {
            _result = result;
        }

        public PosDocumentOrderResult(IntegracaoResult result)
        {
            _result = Results.IntegrarError;
            _IntegracaoResult = result;
        }

        public PosDocumentOrderResult(Exception ex)
        {
            _result = Results.Error;
            _ex = ex;
        }

        /// <summary>
        /// The session classes use this for InsertAndIntegrate failures, and GetErrorMsg returns
        /// the text unchanged.
        /// </summary>
        public PosDocumentOrderResult(string mensagem)
        {
            _result = Results.ErrorMesage;
            _mensagem = mensagem;
        }


        public Results Result
        {
            get
            {
                return _result;
            }
        }

        public Documento Documento
        {
            get
            {
                return _doc;
            }
        }

        public bool Ok
        {
            get
            {
                return _result == Results.ok;
            }
        }

        internal string GetErrorMsg()
        {
            switch (_result)
            {
                case Results.ok:
                    return "";
                case Results.SerieError:
                    return MioResources.NaoExisteConfiguracaoParaSerieDocumento;
                case Results.InsertError:
                    return MioResources.ErroGravarDocumentoBD;
                case Results.IntegrarError:
                    // Appends the integration's own message; this needs the IntegracaoResult
                    // constructor to have been used.
                    return MioResources.ErroIntegrarDocumento_ +" "+ _IntegracaoResult.GetErrorMsg();
                case Results.Error:
                    // The stored exception is not included in the text.
                    return MioResources.ErroInterno;
                case Results.ErrorMesage:
                    return _mensagem;
                default:
                    return MioResources.ErroInesperado + ": "+_result.ToString();
            }
        }


        public enum Results
        {
            ok,
            InsertError,
            IntegrarError,
            Error,
            SerieError,
            ErrorMesage
        }

    }
}
