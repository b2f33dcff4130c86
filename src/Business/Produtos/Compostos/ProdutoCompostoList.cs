using QuabeLor.Business.Compostos;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Produtos.Compostos
{
    /// <summary>
    /// Component rows, either the components of one composite or the composites one product is part
    /// of.
    /// </summary>
    public class ProdutoCompostoList : tblProdutoCompostoList<ProdutoComposto>, ItblProdutoCompostoList
    {
        public ProdutoCompostoList(Sige3Database db)
            : base(db)
        {
        }

        protected override ProdutoComposto CreateItem(Sige3Database database)
        {
            return new ProdutoComposto(database);
        }

        public void SelectByComposto(Produto composto)
        {
            SelectRowByComposto(composto.ID);
        }

        public void SelectByComponente(Produto componente)
        {
            SelectRowByComponente(componente.ID);
        }

        /// <summary>
        /// Average cost of one composite: each component's average cost times its quantity.
        /// </summary>
        public decimal GetPrecoMedioCusto()
        {
            decimal total = 0;
            foreach (ProdutoComposto c in this)
                if (c.Componente != null)
                    total += c.Componente.PrecoMedioCusto * (decimal)c.Quant;
            return total;
        }

        /// <summary>
        /// How many units of the product one composite takes (0 when it is not a component).
        /// </summary>
        public double GetQuantidadeConst(Produto componente)
        {
            double total = 0;
            foreach (ProdutoComposto c in this)
                if (c.refProdutoComponente == componente.ID)
                    total += c.Quant;
            return total;
        }

        public void DeleteAll()
        {
            foreach (ProdutoComposto c in this)
                c.Delete();
            Clear();
        }
    }
}
