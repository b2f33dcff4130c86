using System.Linq;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Escaloes;
using QuabeLor.Business.Taxes.IVA;
using QuabeLor.Business.SIGE3.POS.Paginas;

namespace QuabeLor.Business.Produtos
{
    /// <summary>
    /// List of products (tblProduto), with the lookups by tier, VAT rate, POS page, code, type and
    /// external ID that the product, tier, VAT, POS page and web-service code call.
    /// </summary>
    public class ProdutoList : tblProdutoList<Produto>
    {
        public ProdutoList(Sige3Database db)
            : base(db)
        {
        }

        protected override Produto CreateItem(Sige3Database database)
        {
            return new Produto(database);
        }

        /// <summary>
        /// The products of a price tier. The list is cleared first, so a null tier leaves it empty.
        /// </summary>
        public void SelectByEscalao(dbEscalao escalao)
        {
            Clear();
            if (escalao == null)
                return;
            SelectRowByEscalao(escalao.ID);
        }

        /// <summary>
        /// The products taxed at a VAT rate. A null rate leaves the list empty.
        /// </summary>
        public void SelectByIva(Iva iva)
        {
            Clear();
            if (iva == null)
                return;
            SelectRowByIva(iva.IvaID);
        }

        /// <summary>
        /// The products placed on a POS page. A null page leaves the list empty.
        /// </summary>
        public void SelectByPOSPagina(POSPagina pagina)
        {
            Clear();
            if (pagina == null)
                return;
            SelectByPOSPagina(pagina.POSPaginaID);
        }

        /// <summary>
        /// The products with an external ID (the ERP key). An empty ID leaves the list empty.
        /// </summary>
        public void SelectByExternalID(string externalID)
        {
            Clear();
            if (string.IsNullOrEmpty(externalID))
                return;
            SelectRowByExternalID(externalID);
        }

        public void SelectByTipo(ProdutoTipos tipo)
        {
            Clear();
            SelectRowByTipo((int)tipo);
        }

        public static ProdutoList SelectAll(Sige3Database db)
        {
            ProdutoList l = new ProdutoList(db);
            l.SelectRowAll1();
            return l;
        }

        public static ProdutoList SelectByTipo(Sige3Database db, ProdutoTipos tipo)
        {
            ProdutoList l = new ProdutoList(db);
            l.SelectByTipo(tipo);
            return l;
        }

        public static ProdutoList GetByPaginaPOS(Sige3Database db, long paginaID)
        {
            ProdutoList l = new ProdutoList(db);
            l.SelectByPOSPagina(paginaID);
            return l;
        }

        /// <summary>
        /// The products already linked to the ERP (with an external ID).
        /// </summary>
        public static ProdutoList GetWithExternalID()
        {
            ProdutoList l = new ProdutoList(Sige3AppBase.Database);
            l.SelectWithExternalID();
            return l;
        }

        /// <summary>
        /// The products not yet linked to the ERP (no external ID).
        /// </summary>
        public static ProdutoList GetWithoutExternalID()
        {
            ProdutoList l = new ProdutoList(Sige3AppBase.Database);
            l.SelectWithoutExternalID();
            return l;
        }

        /// <summary>
        /// The product with that code, or null when none has it (the first one if several do).
        /// </summary>
        public static Produto GetByCodigo(string codigo)
        {
            if (string.IsNullOrEmpty(codigo))
                return null;
            ProdutoList l = new ProdutoList(Sige3AppBase.Database);
            l.SelectRowByCodigo(codigo);
            return l.Count > 0 ? l[0] : null;
        }

        public ProdutoList Clone()
        {
            return (ProdutoList)MemberwiseClone();
        }
    }
}
