/*
 * Builds lists of product price categories from the database. Each static factory makes an empty
 * list on a database, runs one select and returns the filled list. The select is over all rows, by
 * product, by product and price table, or by table. The base list calls CreateItem for each row it
 * loads.
 */
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Produtos.Categorias
{
    /// <summary>
    /// Price categories of products, loaded per product, per product and price table, per table or
    /// all.
    /// </summary>
    public class ProdutoPrecoCategoriaList : tblProdutoPrecoCategoriaList<ProdutoPrecoCategoria>
    {
        public ProdutoPrecoCategoriaList(Sige3Database db)
            : base(db)
        {
        }

        protected override ProdutoPrecoCategoria CreateItem(Sige3Database database)
        {
            return new ProdutoPrecoCategoria(database);
        }

        public static ProdutoPrecoCategoriaList GetAll()
        {
            // GetAll uses the application's shared database. The other factories use the database
            // of the product or table they are given.
            ProdutoPrecoCategoriaList l = new ProdutoPrecoCategoriaList(Sige3AppBase.Database);
            l.SelectAll();
            return l;
        }

        public static ProdutoPrecoCategoriaList GetByProduto(Produto produto)
        {
            ProdutoPrecoCategoriaList l = new ProdutoPrecoCategoriaList(produto.Database);
            l.SelectRowByProduto(produto.ID);
            return l;
        }

        /// <summary>
        /// The product's rows of a price table; none when there is no table.
        /// </summary>
        public static ProdutoPrecoCategoriaList GetByProdutoTabela(Produto produto, TabelaPreco tabela)
        {
            ProdutoPrecoCategoriaList l = new ProdutoPrecoCategoriaList(produto.Database);
            // With no table no select runs, and the caller gets an empty list rather than null.
            if (tabela != null)
                l.SelectRowByProdutoTabelaPreco(produto.ID, tabela.ID);
            return l;
        }

        public static ProdutoPrecoCategoriaList GetByTabela(TabelaPreco tabela)
        {
            ProdutoPrecoCategoriaList l = new ProdutoPrecoCategoriaList(tabela.Database);
            l.SelectRowByTabelaPreco(tabela.ID);
            return l;
        }
    }
}
