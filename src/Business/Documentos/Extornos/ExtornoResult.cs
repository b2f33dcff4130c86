/*
 * Describes the outcome of a reversal as one value of the nested Results enum, plus an optional
 * detail text. Instances come only from the static factory methods, because both constructors are
 * private. GetErrorMsg turns the outcome into a localized message and appends the detail when
 * there is one. IsOk is true only for Results.Ok.
 */
using QuabeLor.Business.Documentos.Tipos;
using QuabeLor.Strings;
using System;

namespace QuabeLor.Business.Documentos.Extornos
{
    [Serializable]
    public class ExtornoResult : QuabeLor.Business.ResultBase<ExtornoResult.Results>
    {
        private ExtornoResult(Results result) : base(result)
        {
        }

        private ExtornoResult(Results result, string subErrorMessage) : base(result)
        {
            _SubErrorMessage = subErrorMessage;
        }

        /// <summary>
        /// Extra detail added under the main message. For ErrorMessage it is the entire message.
        /// </summary>
        private string _SubErrorMessage;

        public string SubErrorMessage
        {
            get { return _SubErrorMessage; }
            internal set { _SubErrorMessage = value; }
        }

        /// <summary>
        /// Example: the message "X" with detail "Y" gives "X", a line break, a tab, then "Y". A
        /// null or empty detail returns the message unchanged.
        /// </summary>
        private string MakeErrorMessage(string message)
        {
            if (string.IsNullOrEmpty(_SubErrorMessage))
                return message;
            return message + "\r\n\t" + _SubErrorMessage;
        }

        public override string GetErrorMsg()
        {
            switch (_result)
            {
                case Results.Documento_não_indicado:
                    return MakeErrorMessage(MioResources.Documento_nao_indicado);
                case Results.DocumentoJaExtornado:
                    return MakeErrorMessage(MioResources.DocumentoJaEstornado);
                case Results.TipoDesconhecido:
                    return MakeErrorMessage(MioResources.TipoDocumentoDesconhecido);
                case Results.SaldoInsuficiente:
                    return MakeErrorMessage(MioResources.Saldo_insuficiente);
                case Results.ErroNaIntegracaoDoExtorno:
                    return MakeErrorMessage(MioResources.Erro_Integracao);
                case Results.ErroAoGravarExtorno:
                    return MakeErrorMessage(MioResources.Erro_ao_gravar_estorno);
                case Results.FaltaConfigurarSerie:
                    return MakeErrorMessage(MioResources.FaltaConfigurarSerieDocumento);
                case Results.EsteTipoDocumentoNaoPodeSerExtornado:
                    return MakeErrorMessage(MioResources.Tipo_de_documento_nao_pode_ser_estornado);
                case Results.DocumentoNaoPodeSerExtornado:
                    return MakeErrorMessage(MioResources.EsteDocumentoNaoPodeSerEstornado);
                case Results.LinhaDocumentoJaExtornado:
                    return MakeErrorMessage(MioResources.Linha_do_documento_ja_estornada);
                // ErrorMessage has no localized text of its own, so only the detail text is
                // returned, without MakeErrorMessage.
                case Results.ErrorMessage:
                    return _SubErrorMessage;
                // Results without a localized message, such as Ok, fall back to the enum name plus
                // any detail.
                default:
                    return MakeErrorMessage(_result.ToString());
            }
        }

        public static ExtornoResult Ok()
        {
            return new ExtornoResult(Results.Ok);
        }
        public static ExtornoResult Documento_não_indicado()
        {
            return new ExtornoResult(Results.Documento_não_indicado);
        }

        public static ExtornoResult LinhaDocumentoJaExtornado()
        {
            return new ExtornoResult(Results.LinhaDocumentoJaExtornado);
        }
        public static ExtornoResult DocumentoJaExtornado()
        {
            return new ExtornoResult(Results.DocumentoJaExtornado);
        }
        public static ExtornoResult TipoDesconhecido()
        {
            return new ExtornoResult(Results.TipoDesconhecido);
        }
        public static ExtornoResult SaldoInsuficiente()
        {
            return new ExtornoResult(Results.SaldoInsuficiente);
        }
        public static ExtornoResult ErroNaIntegracaoDoExtorno()
        {
            return new ExtornoResult(Results.ErroNaIntegracaoDoExtorno);
        }
        public static ExtornoResult ErroAoGravarExtorno()
        {
            return new ExtornoResult(Results.ErroAoGravarExtorno);
        }
        public static ExtornoResult FaltaConfigurarSerie()
        {
            return new ExtornoResult(Results.FaltaConfigurarSerie);
        }
        public static ExtornoResult EsteTipoDocumentoNaoPodeSerExtornado()
        {
            return new ExtornoResult(Results.EsteTipoDocumentoNaoPodeSerExtornado);
        }
        public static ExtornoResult DocumentoNaoPodeSerExtornado()
        {
            return new ExtornoResult(Results.DocumentoNaoPodeSerExtornado);
        }
        /// <summary>
        /// The only factory that sets a detail text, so ErrorMessage is the one result whose text
        /// is supplied by the caller.
        /// </summary>
        public static ExtornoResult ErrorMessage(string mens)
        {
            return new ExtornoResult(Results.ErrorMessage, mens);
        }

        public override bool IsOk()
        {
            return base.Result == Results.Ok;
        }

        /// <summary>
        /// Ok is the first member, so it is the enum's default value.
        /// </summary>
        public enum Results
        {
            Ok,
            Documento_não_indicado,
            DocumentoJaExtornado,
            TipoDesconhecido,
            SaldoInsuficiente,
            ErroNaIntegracaoDoExtorno,
            ErroAoGravarExtorno,
            FaltaConfigurarSerie,
            EsteTipoDocumentoNaoPodeSerExtornado,
            DocumentoNaoPodeSerExtornado,
            ErrorMessage,
            LinhaDocumentoJaExtornado,
        }
    }
}
