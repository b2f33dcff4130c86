/*
 * Carries the outcome code of a bus-pass sale, an optional detail text and, for a sale, its
 * document. Only the constructor that takes a Documento sets it, so every other result leaves
 * Documento null.
 */
using System;
using QuabeLor.Business.Documentos;

namespace QuabeLor.Business.Utilizadores.Bus
{
    /// <summary>
    /// Outcome of selling a bus pass; Ok carries the sale document.
    /// </summary>
    public class BusBuyResult : ResultBase<BusBuyResult.Results>
    {
        public enum Results
        {
            Ok,
            UtilizadorNull,
            SerieNull,
            ProdutoNull,
            ContaNull,
            DocumentoError,
            ExceptionError
        }

        public BusBuyResult(Results result) : base(result) { }

        public BusBuyResult(Results result, string detalhe) : base(result, detalhe) { }

        public BusBuyResult(Results result, Documento documento) : base(result)
        {
            Documento = documento;
        }

        /// <summary>
        /// Turns a caught exception into ExceptionError, with the exception's message as the
        /// detail.
        /// </summary>
        public BusBuyResult(Exception ex) : base(Results.ExceptionError, ex.Message) { }

        public Documento Documento { get; private set; }
    }
}
