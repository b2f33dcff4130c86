/*
 * Loads the sale windows of one product into a list, building each row as a ProdutoAgenda so its
 * typed Tipo and weekday check are available.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Produtos.Agendas
{
    /// <summary>
    /// The sale windows of a product.
    /// </summary>
    public class ProdutoAgendaList : tblProdutoAgendaList<ProdutoAgenda>
    {
        public ProdutoAgendaList(Sige3Database db)
            : base(db)
        {
        }

        protected override ProdutoAgenda CreateItem(Sige3Database database)
        {
            return new ProdutoAgenda(database);
        }

        /// <summary>
        /// The list uses the product's own database; produto must not be null, because its Database
        /// and ID are read first.
        /// </summary>
        public static ProdutoAgendaList GetByProduto(Produto produto)
        {
            ProdutoAgendaList l = new ProdutoAgendaList(produto.Database);
            l.SelectRowByProduto(produto.ID);
            return l;
        }
    }
}
