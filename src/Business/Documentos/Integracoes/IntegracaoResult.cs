/*
 * Makes the results that posting and reversing a document return. The constructors are private, so
 * the static factories are the only way to build one, and each factory fixes exactly one Results
 * code. Factories that take an argument turn it into a text detail that ResultBase keeps beside
 * the code; the others keep the code alone. Checks such as DocumentoLinhaMarcacaoBase.CanIntegar
 * return Ok() or a failure. InsertAndIntegrateResult.ErroIntegracao wraps a failed result, so its
 * GetErrorMessage can put the posting-error phrase in front of this result's GetErrorMsg. Each
 * call creates a new object, and results share no state.
 */
using QuabeLor.Types.Enums2;
using System;

namespace QuabeLor.Business.Documentos.Integracoes
{
    /// <summary>
    /// Outcome of posting (integrating) or reversing a document. Each failure has a code; some
    /// carry a detail (the document type, the product, the caller's text). GetErrorMsg reads the
    /// code as a phrase and adds the detail (see ResultBase).
    /// </summary>
    [Serializable]
    public class IntegracaoResult : ResultBase<IntegracaoResult.Results>
    {
        /// <summary>
        /// Used for the codes whose meaning is complete without context, and for Ok.
        /// </summary>
        private IntegracaoResult(Results result) : base(result)
        {
        }

        /// <summary>
        /// The detail goes to ResultBase unchanged. It can be null, for example when Error is given
        /// a null exception.
        /// </summary>
        private IntegracaoResult(Results result, string detalhe) : base(result, detalhe)
        {
        }

        /// <summary>
        /// Carries no detail. This is the value checks return when nothing failed, such as
        /// CanIntegar for a booking whose range is in order.
        /// </summary>
        public static IntegracaoResult Ok() { return new IntegracaoResult(Results.Ok); }
        /// <summary>
        /// The caller's text becomes the whole detail, so what GetErrorMsg shows beyond the code's
        /// phrase depends entirely on what the caller wrote.
        /// </summary>
        public static IntegracaoResult ErrorMessage(string mensagem) { return new IntegracaoResult(Results.ErrorMessage, mensagem); }
        /// <summary>
        /// Keeps only the exception's Message, not its type or stack trace. A null exception gives
        /// a null detail instead of throwing.
        /// </summary>
        public static IntegracaoResult Error(Exception ex) { return new IntegracaoResult(Results.Error, ex == null ? null : ex.Message); }
        /// <summary>
        /// The detail is the TiposDocumento member's name from Enum.ToString. A numeric value that
        /// names no member gives its digits, for example "99".
        /// </summary>
        public static IntegracaoResult TipoDeDocumentoInvalido(TiposDocumento tipo) { return new IntegracaoResult(Results.TipoDeDocumentoInvalido, tipo.ToString()); }
        /// <summary>
        /// The product text is stored as given, with no lookup, so the message names the product
        /// the way the caller spelled it.
        /// </summary>
        public static IntegracaoResult StockExcedido(string produto) { return new IntegracaoResult(Results.StockExcedido, produto); }
        /// <summary>
        /// Without a message the detail stays unset, so only the code's phrase describes why the
        /// document was not saved.
        /// </summary>
        public static IntegracaoResult Documento_NaoGravado() { return new IntegracaoResult(Results.Documento_NaoGravado); }
        /// <summary>
        /// Use this overload when the save failure has its own explanation, such as a database
        /// error text, to pass on.
        /// </summary>
        public static IntegracaoResult Documento_NaoGravado(string mensagem) { return new IntegracaoResult(Results.Documento_NaoGravado, mensagem); }
        public static IntegracaoResult CaixaFechado() { return new IntegracaoResult(Results.CaixaFechado); }
        public static IntegracaoResult ContaAdiantamentosUtilizadoresNull() { return new IntegracaoResult(Results.ContaAdiantamentosUtilizadoresNull); }
        public static IntegracaoResult ContaDescontoNull() { return new IntegracaoResult(Results.ContaDescontoNull); }
        public static IntegracaoResult ContaDoAlunoNaoExiste() { return new IntegracaoResult(Results.ContaDoAlunoNaoExiste); }
        public static IntegracaoResult DocumentoJaEstornado() { return new IntegracaoResult(Results.DocumentoJaEstornado); }
        public static IntegracaoResult DocumentoNull() { return new IntegracaoResult(Results.DocumentoNull); }
        public static IntegracaoResult Documento_Integrado() { return new IntegracaoResult(Results.Documento_Integrado); }
        public static IntegracaoResult Documento_NotIntegrado() { return new IntegracaoResult(Results.Documento_NotIntegrado); }
        public static IntegracaoResult Documento_OrigemErro() { return new IntegracaoResult(Results.Documento_OrigemErro); }
        public static IntegracaoResult ExisteProcessamentoMultibanco() { return new IntegracaoResult(Results.ExisteProcessamentoMultibanco); }
        public static IntegracaoResult ExtornoNull() { return new IntegracaoResult(Results.ExtornoNull); }
        public static IntegracaoResult ImpossivelMarcarEmFeriasOuFeriado() { return new IntegracaoResult(Results.ImpossivelMarcarEmFeriasOuFeriado); }
        public static IntegracaoResult LinhaTipoDesconhecido() { return new IntegracaoResult(Results.LinhaTipoDesconhecido); }
        public static IntegracaoResult LinhaTipoInconsistente() { return new IntegracaoResult(Results.LinhaTipoInconsistente); }
        public static IntegracaoResult Linha_MarcacaoConsumida() { return new IntegracaoResult(Results.Linha_MarcacaoConsumida); }
        public static IntegracaoResult Linha_MarcacaoPeriodoNull() { return new IntegracaoResult(Results.Linha_MarcacaoPeriodoNull); }
        /// <summary>
        /// CanIntegar returns this for an active booking whose last day is a real date before its
        /// first day. For example, with Inicio on the 10th and Fim on the 9th, Fim.Year is at least
        /// 1900 and Fim.Date &lt; Inicio.Date, so this code is returned. If Fim is unset (year
        /// below 1900), the check is skipped.
        /// </summary>
        public static IntegracaoResult Linha_MarcacaoQuantidadeErrada() { return new IntegracaoResult(Results.Linha_MarcacaoQuantidadeErrada); }
        public static IntegracaoResult Linha_MarcacaoQuantidadeErradaAnulacao() { return new IntegracaoResult(Results.Linha_MarcacaoQuantidadeErradaAnulacao); }
        public static IntegracaoResult Linha_MarcacaoRefeicoesNull() { return new IntegracaoResult(Results.Linha_MarcacaoRefeicoesNull); }
        public static IntegracaoResult Linha_MarcacaoUtilizadorNull() { return new IntegracaoResult(Results.Linha_MarcacaoUtilizadorNull); }
        public static IntegracaoResult Linha_ParquePosPago() { return new IntegracaoResult(Results.Linha_ParquePosPago); }
        public static IntegracaoResult Linha_PlanoNull() { return new IntegracaoResult(Results.Linha_PlanoNull); }
        public static IntegracaoResult Linha_ProdutoContaVendasDevolucaoNull() { return new IntegracaoResult(Results.Linha_ProdutoContaVendasDevolucaoNull); }
        public static IntegracaoResult Linha_ProdutoContaVendasIvaNull() { return new IntegracaoResult(Results.Linha_ProdutoContaVendasIvaNull); }
        public static IntegracaoResult Linha_ProdutoContaVendasNull() { return new IntegracaoResult(Results.Linha_ProdutoContaVendasNull); }
        public static IntegracaoResult Linha_ProdutoNull() { return new IntegracaoResult(Results.Linha_ProdutoNull); }
        public static IntegracaoResult Linha_QuantidadeErrada() { return new IntegracaoResult(Results.Linha_QuantidadeErrada); }
        public static IntegracaoResult Marcacao_consumida() { return new IntegracaoResult(Results.Marcacao_consumida); }
        public static IntegracaoResult NaoPodeAnularSenha() { return new IntegracaoResult(Results.NaoPodeAnularSenha); }
        public static IntegracaoResult ParamCaixaNull() { return new IntegracaoResult(Results.ParamCaixaNull); }
        public static IntegracaoResult ParamClientePublicoContaNull() { return new IntegracaoResult(Results.ParamClientePublicoContaNull); }
        public static IntegracaoResult ParamClientePublicoNull() { return new IntegracaoResult(Results.ParamClientePublicoNull); }
        public static IntegracaoResult ParqueJaUtilizado() { return new IntegracaoResult(Results.ParqueJaUtilizado); }
        public static IntegracaoResult PlanoLinhasValorNull() { return new IntegracaoResult(Results.PlanoLinhasValorNull); }
        public static IntegracaoResult ProdutoComIvaMalConfigurado() { return new IntegracaoResult(Results.ProdutoComIvaMalConfigurado); }
        public static IntegracaoResult SoLinhasTexto() { return new IntegracaoResult(Results.SoLinhasTexto); }
        public static IntegracaoResult TerceiroContaNull() { return new IntegracaoResult(Results.TerceiroContaNull); }
        public static IntegracaoResult TerceiroNull() { return new IntegracaoResult(Results.TerceiroNull); }
        public static IntegracaoResult TipoDesconhecido() { return new IntegracaoResult(Results.TipoDesconhecido); }
        public static IntegracaoResult TipoDocumentoNull() { return new IntegracaoResult(Results.TipoDocumentoNull); }
        public static IntegracaoResult UtilizadorContaNull() { return new IntegracaoResult(Results.UtilizadorContaNull); }
        public static IntegracaoResult UtilizadorNull() { return new IntegracaoResult(Results.UtilizadorNull); }
        public static IntegracaoResult UtilizadorSemContaSIGA() { return new IntegracaoResult(Results.UtilizadorSemContaSIGA); }

        /// <summary>
        /// Only Ok is success. Documento_Integrado and Documento_NotIntegrado report a document
        /// that is already (or not yet) posted, so they are failures of the call that asked.
        /// </summary>
        public enum Results
        {
            /// <summary>
            /// Ok is the first member, so its value is 0. A default(Results), or a field never
            /// assigned, therefore reads as success. Members are numbered by position, so inserting
            /// one in the middle shifts the numbers of all later members; adding at the end keeps
            /// existing numbers.
            /// </summary>
            Ok,
            /// <summary>
            /// ErrorMessage holds free text from the caller, while Error holds a caught exception's
            /// message. Both rely on the detail for their meaning.
            /// </summary>
            ErrorMessage,
            Error,
            /// <summary>
            /// The only members with a detail besides ErrorMessage, Error and Documento_NaoGravado
            /// are this code and StockExcedido; every other code has just its phrase.
            /// </summary>
            TipoDeDocumentoInvalido,
            StockExcedido,
            Documento_NaoGravado,
            CaixaFechado,
            ContaAdiantamentosUtilizadoresNull,
            ContaDescontoNull,
            ContaDoAlunoNaoExiste,
            DocumentoJaEstornado,
            DocumentoNull,
            Documento_Integrado,
            Documento_NotIntegrado,
            Documento_OrigemErro,
            ExisteProcessamentoMultibanco,
            ExtornoNull,
            ImpossivelMarcarEmFeriasOuFeriado,
            LinhaTipoDesconhecido,
            LinhaTipoInconsistente,
            Linha_MarcacaoConsumida,
            /// <summary>
            /// The Linha_ codes come from checks on single lines. The booking ones
            /// (Linha_Marcacao...) belong to the meal or day booking a line carries.
            /// </summary>
            Linha_MarcacaoPeriodoNull,
            Linha_MarcacaoQuantidadeErrada,
            Linha_MarcacaoQuantidadeErradaAnulacao,
            Linha_MarcacaoRefeicoesNull,
            Linha_MarcacaoUtilizadorNull,
            Linha_ParquePosPago,
            Linha_PlanoNull,
            Linha_ProdutoContaVendasDevolucaoNull,
            Linha_ProdutoContaVendasIvaNull,
            Linha_ProdutoContaVendasNull,
            Linha_ProdutoNull,
            Linha_QuantidadeErrada,
            Marcacao_consumida,
            NaoPodeAnularSenha,
            /// <summary>
            /// The Param codes report a missing setting, such as the till or the public customer
            /// and its account. They point to configuration, not to the document being posted.
            /// </summary>
            ParamCaixaNull,
            ParamClientePublicoContaNull,
            ParamClientePublicoNull,
            ParqueJaUtilizado,
            PlanoLinhasValorNull,
            ProdutoComIvaMalConfigurado,
            SoLinhasTexto,
            TerceiroContaNull,
            TerceiroNull,
            TipoDesconhecido,
            TipoDocumentoNull,
            UtilizadorContaNull,
            UtilizadorNull,
            UtilizadorSemContaSIGA,
        }
    }
}
