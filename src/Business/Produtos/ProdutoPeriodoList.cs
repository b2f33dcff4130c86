/*
 * Loads the validity periods of one product. The instance method fills an existing list by the
 * product's ID. The static method builds a new list on the given database and fills it the same
 * way.
 */
using QuabeLor.Business.Autocarros;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Produtos
{
    /// <summary>
    /// The validity periods of a product.
    /// </summary>
    public class ProdutoPeriodoList : tblProdutoPeriodoList<ProdutoPeriodo>, ItblBusProdutoPeriodoList
    {
        public ProdutoPeriodoList(Sige3Database db)
            : base(db)
        {
        }

        protected override ProdutoPeriodo CreateItem(Sige3Database database)
        {
            return new ProdutoPeriodo(database);
        }

        /// <summary>
        /// The list is not cleared before selecting, unlike ProdutoList's selectors. produto must
        /// not be null, since its ID is read directly.
        /// </summary>
        public void SelectByProduto(Produto produto)
        {
            SelectRowByProduto(produto.ID);
        }

        public static ProdutoPeriodoList SelectByProduto(Sige3Database db, Produto produto)
        {
            ProdutoPeriodoList l = new ProdutoPeriodoList(db);
            l.SelectByProduto(produto);
            return l;
        }
    }
}
