/*
 * Turns the outcome of a parking sale check into one value of Results. Callers build it only
 * through the static factories, since both constructors are private. Each factory passes its value
 * to ResultBase, and ErrorMessage also passes its message.
 */
using QuabeLor.Business;
using System;

namespace QuabeLor.Sige3.Pos
{
    /// <summary>
    /// Whether a parking product (pay-before or pay-on-exit) can be sold to a user at the POS.
    /// </summary>
    public class ParqueVendaResult : ResultBase<ParqueVendaResult.Results>
    {
        public enum Results
        {
            Ok,
            UtilizadorNull,
            ProdutoNull,
            ProdutoTipoErrado,
            MovimentosNull,
            NaoPodeComprar,
            ErrorMessage,
        }

        /// <summary>
        /// Callers can't pair a Results value with a detail text that doesn't belong to it, because
        /// the constructors are private.
        /// </summary>
        private ParqueVendaResult(Results result) : base(result) { }
        private ParqueVendaResult(Results result, string detalhe) : base(result, detalhe) { }

        public static ParqueVendaResult Ok() { return new ParqueVendaResult(Results.Ok); }
        public static ParqueVendaResult UtilizadorNull() { return new ParqueVendaResult(Results.UtilizadorNull); }
        public static ParqueVendaResult ProdutoNull() { return new ParqueVendaResult(Results.ProdutoNull); }
        public static ParqueVendaResult ProdutoTipoErrado() { return new ParqueVendaResult(Results.ProdutoTipoErrado); }
        public static ParqueVendaResult MovimentosNull() { return new ParqueVendaResult(Results.MovimentosNull); }
        public static ParqueVendaResult NaoPodeComprar() { return new ParqueVendaResult(Results.NaoPodeComprar); }
        /// <summary>
        /// ErrorMessage is the only outcome that takes a detail text.
        /// </summary>
        public static ParqueVendaResult ErrorMessage(string mensagem) { return new ParqueVendaResult(Results.ErrorMessage, mensagem); }
    }
}
