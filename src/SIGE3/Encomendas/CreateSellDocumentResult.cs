/*
 * Reports the outcome of creating a sale document. The constructor chosen sets the result code and
 * its payload, and GetErrorMsg maps the code to a localized message, adding the integration or
 * free-text detail where one was stored. Unlike the cancellation result, the constructors here are
 * public and set the code directly instead of chaining.
 */
using System;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Integracoes;
using QuabeLor.Strings;

namespace QuabeLor.Sige3.Encomendas
{
    public class CreateSellDocumentResult
    {
        #region Enums

        public enum Results
        {
            ok,
            SaldoInsuficiente,
            NenhumLivroSeleccionado,
            SerieNull,
            InsertError,
            IntegrarError,
            Error,
            NaoPodeTransferir,
            ErrorMensagem,
        }

        #endregion

        #region Builders

        private Results _result;
        private Documento _doc;
        private IntegracaoResult _IntegracaoResult;
        private Exception _ex;
        private string _mensagem;

        public CreateSellDocumentResult(Documento doc)
        {
            _result = Results.ok;
            _doc = doc;
        }

        public CreateSellDocumentResult(Results result)
        {
            _result = result;
        }

        /// <summary>
        /// Passing an integration result marks the outcome as IntegrarError; that result's own
        /// GetErrorMsg supplies the detail appended after the integration message.
        /// </summary>
        public CreateSellDocumentResult(IntegracaoResult result)
        {
            _result = Results.IntegrarError;
            _IntegracaoResult = result;
        }

        public CreateSellDocumentResult(Exception ex)
        {
            _result = Results.Error;
            _ex = ex;
        }

        public CreateSellDocumentResult(string mensagem)
        {
            _result = Results.ErrorMensagem;
            _mensagem = mensagem;
        }

        #endregion

        public Documento Documento { get { return _doc; } }

        public bool Ok { get { return _result == Results.ok; } }
        
        /// <summary>
        /// Codes without a dedicated message, such as ok, InsertError and Error, fall to the
        /// default and return the enum name. So ok yields "ok" here rather than an empty string.
        /// </summary>
        internal string GetErrorMsg()
        {
            switch (_result)
            {
                case Results.NaoPodeTransferir:
                    return MioResources.NaoEPermitidoEfectuarTransferencia;
                case Results.SaldoInsuficiente:
                    return MioResources.SaldoInsuficiente;
                case Results.NenhumLivroSeleccionado:
                    return MioResources.NaoFoiSeleccionadoNenhumProduto;
                case Results.SerieNull:
                    return MioResources.FaltaDefenirSerieUsarParaTickets;
                case Results.IntegrarError:
                    return MioResources.ErroNaIntegracao + ": " + _IntegracaoResult.GetErrorMsg();
                case Results.ErrorMensagem:
                    return _mensagem;
                default:
                    return _result.ToString();
            }
        }

    }
}
