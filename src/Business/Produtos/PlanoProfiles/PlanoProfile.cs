using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Planos;

namespace QuabeLor.Business.Produtos.PlanoProfiles
{
    /// <summary>
    /// A product's accounting profile: the account plans its sales, VAT, returns, purchases and
    /// costs are posted to.
    /// </summary>
    public class PlanoProfile : tblProdutoPlanoProfile, ItblProdutoPlanoProfile
    {
        public PlanoProfile(Sige3Database db)
            : base(db)
        {
        }

        /// <summary>
        /// The profile with that ID, or null when there is none.
        /// </summary>
        public static PlanoProfile GetByID(Sige3Database db, long id)
        {
            if (id == 0) return null;
            PlanoProfile p = new PlanoProfile(db);
            if (!p.Select(id)) return null;
            return p;
        }

        /// <summary>
        /// The account plan of a reference (null when none), loaded each time it is read.
        /// </summary>
        private Plano GetPlano(long id)
        {
            return id == 0 ? null : Plano.GetByID(Database, id);
        }

        /// <summary>
        /// Account plan for sales.
        /// </summary>
        public Plano Venda
        {
            get { return GetPlano(refPlanoVenda); }
        }

        /// <summary>
        /// Account plan for sales VAT.
        /// </summary>
        public Plano VendaIva
        {
            get { return GetPlano(refPlanoVendaIva); }
        }

        /// <summary>
        /// Account plan for sales returns.
        /// </summary>
        public Plano VendaDev
        {
            get { return GetPlano(refPlanoVendaDev); }
        }

        /// <summary>
        /// Account plan for purchases.
        /// </summary>
        public Plano Compra
        {
            get { return GetPlano(refPlanoCompra); }
        }

        /// <summary>
        /// Account plan for purchase VAT.
        /// </summary>
        public Plano CompraIva
        {
            get { return GetPlano(refPlanoCompraIva); }
        }

        /// <summary>
        /// Account plan for purchase returns.
        /// </summary>
        public Plano CompraDev
        {
            get { return GetPlano(refPlanoCompraDev); }
        }

        /// <summary>
        /// Account plan for cost of sales.
        /// </summary>
        public Plano Custo
        {
            get { return GetPlano(refPlanoCusto); }
        }
    }
}
