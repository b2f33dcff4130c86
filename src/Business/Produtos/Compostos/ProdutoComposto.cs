using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Produtos.Compostos
{
    /// <summary>
    /// One component of a composite product: the component (refProdutoComponente) and how many of
    /// it go into one unit of the composite (refProduto).
    /// </summary>
    public class ProdutoComposto : tblProdutoComposto
    {
        public ProdutoComposto(Sige3Database db)
            : base(db)
        {
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new ProdutoCompostoList(Database);
        }

        private Produto _componente;

        /// <summary>
        /// The component product, loaded on first use.
        /// </summary>
        public Produto Componente
        {
            get
            {
                if (_componente == null)
                    _componente = Produto.Select(Database, refProdutoComponente);
                return _componente;
            }
        }

        /// <summary>
        /// The component's stock at this workstation.
        /// </summary>
        public double ComponenteStock
        {
            get { return Componente == null ? 0 : Componente.GetStock(Sige3AppBase.Info.Computer); }
        }

        /// <summary>
        /// True when the stock at this workstation holds the component for quant composites
        /// (Quant per composite).
        /// </summary>
        public bool VerificaSock(double quant)
        {
            if (Componente == null) return false;
            return Componente.GetStock(Sige3AppBase.Info.Computer) >= Quant * quant;
        }
    }
}
