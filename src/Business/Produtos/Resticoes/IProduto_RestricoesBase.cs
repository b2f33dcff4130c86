using QuabeLor.Sige3.Produtcs.Restricoes;

namespace QuabeLor.Business.Produtos.Resticoes
{
    /// <summary>
    /// A product's sale restrictions: whether they apply, the default rule and the exceptions.
    /// The application's subclass maps them onto the product.
    /// </summary>
    public abstract class IProduto_RestricoesBase
    {
        protected ItblProduto prod;

        protected IProduto_RestricoesBase(ItblProduto prod)
        {
            this.prod = prod;
        }

        public abstract bool Active { get; set; }

        public abstract RestricaoTipos Default { get; set; }

        public abstract ItblProdutoRestricaoList GetExcepcoes();
    }
}
