/*
 * Loads the supplier rows of one product, building each as a ProdutoFornecedor so its supplier can
 * be read.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Produtos.Fornecedores
{
    /// <summary>
    /// The suppliers of a product.
    /// </summary>
    public class ProdutoFornecedorList : tblProdutoFornecedorList<ProdutoFornecedor>
    {
        public ProdutoFornecedorList(Sige3Database db)
            : base(db)
        {
        }

        protected override ProdutoFornecedor CreateItem(Sige3Database database)
        {
            return new ProdutoFornecedor(database);
        }

        /// <summary>
        /// produto must not be null, because its ID selects the rows.
        /// </summary>
        public void SelectByProduto(Produto produto)
        {
            SelectRowByProduto(produto.ID);
        }
    }
}
