/*
 * Carries the outcome of cancelling a meal as one Results code, with optional detail text held by
 * ResultBase and, on success, the cancellation document. Both constructors are private, so
 * instances come only from the static factories. Each factory fixes the code. The factories that
 * take an exception, a message or an integration result pass that text on as the detail.
 */
using System;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Integracoes;

namespace QuabeLor.Business.Refeicoes
{
    /// <summary>
    /// Outcome of cancelling a booked meal (or a consumption): the cancellation document when
    /// Ok, else why not (not enough bookings, past the deadline, rule missing or not allowing
    /// cancellation, already invoiced, a partner-platform meal, a failed insert or posting).
    /// </summary>
    public class RefeicaoAnulacaoResult : ResultBase<RefeicaoAnulacaoResult.Results>
    {
        /// <summary>
        /// Every code other than Ok names one reason the cancellation stopped. Only an Ok result
        /// can carry a document.
        /// </summary>
        public enum Results
        {
            Ok,
            Error,
            UtilizadorNull,
            UtilizadorRefeicoesNaoImplementadas,
            ProdutoNull,
            RegraNull,
            CancelarInactivo,
            ForaDePrazo,
            MarcacaoInsuficiente,
            MarcacoesInsuficientes,
            ConsumoInsuficiente,
            ConsumoFaturado,
            RefeicaoSIGA,
            InsertError,
            IntegracaoResultError
        }

        /// <summary>
        /// Set only by Ok(doc), so it is null for every other result and for the parameterless Ok.
        /// </summary>
        private ItblDocumento _documento;

        /// <summary>
        /// Private, so callers must use the factories below. The second form attaches a detail
        /// string.
        /// </summary>
        private RefeicaoAnulacaoResult(Results result) : base(result) { }
        private RefeicaoAnulacaoResult(Results result, string detalhe) : base(result, detalhe) { }

        /// <summary>
        /// The cancellation document (Ok only, when one was made).
        /// </summary>
        public ItblDocumento Documento
        {
            get { return _documento; }
        }

        public static RefeicaoAnulacaoResult Ok() { return new RefeicaoAnulacaoResult(Results.Ok); }
        /// <summary>
        /// The field is set after construction because no constructor takes a document.
        /// </summary>
        public static RefeicaoAnulacaoResult Ok(ItblDocumento doc) { RefeicaoAnulacaoResult r = new RefeicaoAnulacaoResult(Results.Ok); r._documento = doc; return r; }
        /// <summary>
        /// A null exception gives a null detail; otherwise the detail is ex.Message.
        /// </summary>
        public static RefeicaoAnulacaoResult Error(Exception ex) { return new RefeicaoAnulacaoResult(Results.Error, ex == null ? null : ex.Message); }
        public static RefeicaoAnulacaoResult UtilizadorNull() { return new RefeicaoAnulacaoResult(Results.UtilizadorNull); }
        public static RefeicaoAnulacaoResult UtilizadorRefeicoesNaoImplementadas() { return new RefeicaoAnulacaoResult(Results.UtilizadorRefeicoesNaoImplementadas); }
        public static RefeicaoAnulacaoResult ProdutoNull() { return new RefeicaoAnulacaoResult(Results.ProdutoNull); }
        public static RefeicaoAnulacaoResult RegraNull() { return new RefeicaoAnulacaoResult(Results.RegraNull); }
        public static RefeicaoAnulacaoResult CancelarInactivo() { return new RefeicaoAnulacaoResult(Results.CancelarInactivo); }
        public static RefeicaoAnulacaoResult ForaDePrazo() { return new RefeicaoAnulacaoResult(Results.ForaDePrazo); }
        public static RefeicaoAnulacaoResult MarcacaoInsuficiente() { return new RefeicaoAnulacaoResult(Results.MarcacaoInsuficiente); }
        public static RefeicaoAnulacaoResult MarcacoesInsuficientes() { return new RefeicaoAnulacaoResult(Results.MarcacoesInsuficientes); }
        public static RefeicaoAnulacaoResult ConsumoInsuficiente() { return new RefeicaoAnulacaoResult(Results.ConsumoInsuficiente); }
        public static RefeicaoAnulacaoResult ConsumoFaturado() { return new RefeicaoAnulacaoResult(Results.ConsumoFaturado); }
        public static RefeicaoAnulacaoResult RefeicaoSIGA() { return new RefeicaoAnulacaoResult(Results.RefeicaoSIGA); }
        /// <summary>
        /// mensagem is handed to ResultBase as the detail.
        /// </summary>
        public static RefeicaoAnulacaoResult InsertError(string mensagem) { return new RefeicaoAnulacaoResult(Results.InsertError, mensagem); }
        /// <summary>
        /// The detail is the integration result's ErrorMsg, or null when r itself is null.
        /// </summary>
        public static RefeicaoAnulacaoResult IntegracaoResultError(IntegracaoResult r) { return new RefeicaoAnulacaoResult(Results.IntegracaoResultError, r == null ? null : r.ErrorMsg); }
    }
}
