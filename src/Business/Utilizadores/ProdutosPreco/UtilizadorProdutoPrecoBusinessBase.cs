using QuabeLor.Business.Produtos;

namespace QuabeLor.Business.Utilizadores.ProdutosPreco
{
    /// <summary>
    /// The prices a user has of their own for some products; the application's subclass reads
    /// them.
    /// </summary>
    public abstract class UtilizadorProdutoPrecoBusinessBase
    {
        protected ItblUtilizador _parent;

        protected UtilizadorProdutoPrecoBusinessBase(ItblUtilizador parent)
        {
            _parent = parent;
        }

        /// <summary>
        /// The user's own meal price of the product, or null when the user has none.
        /// </summary>
        public abstract PrecoRefeicao GetPrecoRefeicao(ItblProduto produto, bool ismulta);
    }
}
