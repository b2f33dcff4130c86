using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Produtos.Parques
{
    /// <summary>
    /// Pay-before parking settings.
    /// </summary>
    public class ProdutoParquePreList : tblProdutoParquePreList<ProdutoParquePre>
    {
        public ProdutoParquePreList(Sige3Database db)
            : base(db)
        {
        }

        protected override ProdutoParquePre CreateItem(Sige3Database database)
        {
            return new ProdutoParquePre(database);
        }

        /// <summary>
        /// The product's pay-before parking settings, or null when it has none.
        /// </summary>
        public static ProdutoParquePre SelectByProduto(Sige3Database db, Produto produto)
        {
            ProdutoParquePreList l = new ProdutoParquePreList(db);
            l.SelectRowByProduto(produto.ID);
            return l.Count == 0 ? null : l[0];
        }
    }
}
