/*
 * Loads a product's discounts and, for one user, picks the largest that applies, asking each row
 * through getDesconto with the user's product escalão.
 */
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Produtos.Desconto
{
    /// <summary>
    /// The discounts of a product.
    /// </summary>
    public class ProdutoDescontoList : tblProdutoDescontoList<ProdutoDesconto>
    {
        public ProdutoDescontoList(Sige3Database db)
            : base(db)
        {
        }

        protected override ProdutoDesconto CreateItem(Sige3Database database)
        {
            return new ProdutoDesconto(database);
        }

        public static ProdutoDescontoList GetByProduto(Produto produto)
        {
            ProdutoDescontoList l = new ProdutoDescontoList(produto.Database);
            l.SelectRowByProduto(produto.ID);
            return l;
        }

        /// <summary>
        /// The largest of the discounts that apply to the user (0 when none does).
        /// </summary>
        public double GetDescontoByUtilizador(Utilizador u)
        {
            if (u == null) return 0;
            // A user with no product escalão passes 0, so Escalão rows then match only when their
            // refEscalao is 0.
            long escalao = u.GetBusiness().GetEscalaoProduto() == null ? 0 : u.GetBusiness().GetEscalaoProduto().ID;
            double r = 0;
            foreach (ProdutoDesconto pd in this)
            {
                double? d = pd.getDesconto(u, escalao);
                // Only values above the starting 0 replace it, so zero or negative discounts leave
                // 0. For example, matches of 5 and 10 return 10.
                if (d.HasValue && d.Value > r) r = d.Value;
            }
            return r;
        }
    }
}
