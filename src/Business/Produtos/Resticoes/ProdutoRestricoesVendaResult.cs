/*
 * Reports whether a product's sale restrictions let a user buy it, as a ResultBase over a
 * two-value Results enum.
 */
namespace QuabeLor.Business.Produtos.Resticoes
{
    /// <summary>
    /// Whether a product's sale restrictions let a user buy it.
    /// </summary>
    public class ProdutoRestricoesVendaResult : ResultBase<ProdutoRestricoesVendaResult.Results>
    {
        public enum Results
        {
            Ok,
            Restringido
        }

        /// <summary>
        /// Private, so results come only from the Ok and Restringido factories below, and neither
        /// one carries a detail text.
        /// </summary>
        private ProdutoRestricoesVendaResult(Results result) : base(result) { }

        public static ProdutoRestricoesVendaResult Ok() { return new ProdutoRestricoesVendaResult(Results.Ok); }
        public static ProdutoRestricoesVendaResult Restringido() { return new ProdutoRestricoesVendaResult(Results.Restringido); }
    }
}
