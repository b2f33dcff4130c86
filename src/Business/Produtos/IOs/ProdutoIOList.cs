/*
 * Loads stock movements, building each row as a ProdutoIO so its typed Tipo and lazily loaded
 * product are available.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Produtos.IOs
{
    /// <summary>
    /// Stock movements, e.g. those of one product.
    /// </summary>
    public class ProdutoIOList : tblProdutoIOList<ProdutoIO>
    {
        public ProdutoIOList(Sige3Database db)
            : base(db)
        {
        }

        protected override ProdutoIO CreateItem(Sige3Database database)
        {
            return new ProdutoIO(database);
        }

        /// <summary>
        /// produto must not be null, because its ID selects the movements.
        /// </summary>
        public void SelectByProduto(Produto produto)
        {
            SelectRowByProduto(produto.ID);
        }
    }
}
