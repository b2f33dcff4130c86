using QuabeLor.Business.Interfaces;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Produtos.Parques
{
    /// <summary>
    /// The pay-on-exit parking prices of a product.
    /// </summary>
    public class ProdutoParquePosList : tblProdutoParquePosList<ProdutoParquePos>, ItblProdutoParquePosList
    {
        public ProdutoParquePosList(Sige3Database db)
            : base(db)
        {
        }

        protected override ProdutoParquePos CreateItem(Sige3Database database)
        {
            return new ProdutoParquePos(database);
        }

        public static ProdutoParquePosList SelectByProduto(Sige3Database db, Produto produto)
        {
            ProdutoParquePosList l = new ProdutoParquePosList(db);
            l.SelectRowByProduto(produto.ID);
            return l;
        }

        /// <summary>
        /// True when the product prices the stays of that access rule.
        /// </summary>
        public bool VerifyRegra(long refRegra)
        {
            return Exists(p => p.refRegra == 0 || p.refRegra == refRegra);
        }

        /// <summary>
        /// Price of a stay of that many minutes: every started period is charged, by the first
        /// price row (e.g. 1.00 per hour, 90 minutes: 2.00). Zero without a price row.
        /// </summary>
        public PrecoProduto GetPreco(long minutos)
        {
            if (Count == 0 || minutos <= 0) return new PrecoProduto(0, 0);
            ProdutoParquePos p = this[0];
            long periodos = (minutos + p.MinutosPorPeriodo - 1) / p.MinutosPorPeriodo;
            return new PrecoProduto(p.Preco * periodos, 0);
        }
    }
}
