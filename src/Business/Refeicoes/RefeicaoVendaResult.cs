/*
 * Pairs each Results code with a static factory, since both constructors are private;
 * Ok(ItblDocumento) alone fills the document, and the failure factories that take a check's result
 * pass that result's ErrorMsg (or null when the result itself is null) to ResultBase as the
 * detail.
 */
using System;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Integracoes;
using QuabeLor.Business.Pos;
using QuabeLor.Business.Produtos;

namespace QuabeLor.Business.Refeicoes
{
    /// <summary>
    /// Outcome of selling (booking) a meal: the sale document when Ok, else why the meal could
    /// not be sold; a failure of the balance, product or posting check carries that check's text.
    /// </summary>
    public class RefeicaoVendaResult : ResultBase<RefeicaoVendaResult.Results>
    {
        /// <summary>
        /// Members carry no explicit numbers, so each takes its position, from Ok at 0 to
        /// IntegracaoResultError at 13; inserting one shifts every value after it.
        /// </summary>
        public enum Results
        {
            Ok,
            Error,
            UtilizadorNull,
            UtilizadorRefeicoesNull,
            ProdutoNull,
            PeriodoNull,
            RefeitorioInvalido,
            AgendaInvalida,
            RegraNull,
            RegraBloqueada,
            AnaliseSaldoError,
            ProdutoVendaResultError,
            DocumentoInsertError,
            IntegracaoResultError
        }

        /// <summary>
        /// Stays null on every result except the one built by Ok(ItblDocumento).
        /// </summary>
        private ItblDocumento _documento;

        /// <summary>
        /// Only the factories below call these, so no other code can build a result.
        /// </summary>
        private RefeicaoVendaResult(Results result) : base(result) { }
        private RefeicaoVendaResult(Results result, string detalhe) : base(result, detalhe) { }

        /// <summary>
        /// The sale document (Ok only).
        /// </summary>
        public ItblDocumento Documento
        {
            get { return _documento; }
        }

        public static RefeicaoVendaResult Ok() { return new RefeicaoVendaResult(Results.Ok); }
        /// <summary>
        /// Sets the field after construction; a null doc still gives Ok, with a null Documento.
        /// </summary>
        public static RefeicaoVendaResult Ok(ItblDocumento doc) { RefeicaoVendaResult r = new RefeicaoVendaResult(Results.Ok); r._documento = doc; return r; }
        /// <summary>
        /// A null exception gives a null detail instead of a NullReferenceException.
        /// </summary>
        public static RefeicaoVendaResult Error(Exception ex) { return new RefeicaoVendaResult(Results.Error, ex == null ? null : ex.Message); }
        public static RefeicaoVendaResult UtilizadorNull() { return new RefeicaoVendaResult(Results.UtilizadorNull); }
        public static RefeicaoVendaResult UtilizadorRefeicoesNull() { return new RefeicaoVendaResult(Results.UtilizadorRefeicoesNull); }
        public static RefeicaoVendaResult ProdutoNull() { return new RefeicaoVendaResult(Results.ProdutoNull); }
        public static RefeicaoVendaResult PeriodoNull() { return new RefeicaoVendaResult(Results.PeriodoNull); }
        public static RefeicaoVendaResult RefeitorioInvalido() { return new RefeicaoVendaResult(Results.RefeitorioInvalido); }
        public static RefeicaoVendaResult AgendaInvalida() { return new RefeicaoVendaResult(Results.AgendaInvalida); }
        public static RefeicaoVendaResult RegraNull() { return new RefeicaoVendaResult(Results.RegraNull); }
        public static RefeicaoVendaResult RegraBloqueada() { return new RefeicaoVendaResult(Results.RegraBloqueada); }
        /// <summary>
        /// Same guard as Error: a null check result yields this code with a null detail, not an
        /// exception.
        /// </summary>
        public static RefeicaoVendaResult AnaliseSaldoError(AnaliseSaldoResult r) { return new RefeicaoVendaResult(Results.AnaliseSaldoError, r == null ? null : r.ErrorMsg); }
        public static RefeicaoVendaResult ProdutoVendaResultError(ProdutoVendaResult r) { return new RefeicaoVendaResult(Results.ProdutoVendaResultError, r == null ? null : r.ErrorMsg); }
        /// <summary>
        /// The message is passed on as given, with no null guard of its own.
        /// </summary>
        public static RefeicaoVendaResult DocumentoInsertError(string mensagem) { return new RefeicaoVendaResult(Results.DocumentoInsertError, mensagem); }
        public static RefeicaoVendaResult IntegracaoResultError(IntegracaoResult r) { return new RefeicaoVendaResult(Results.IntegracaoResultError, r == null ? null : r.ErrorMsg); }
    }
}
