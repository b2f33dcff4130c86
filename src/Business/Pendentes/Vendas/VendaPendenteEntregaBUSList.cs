using QuabeLor.Business.VendasPendentes;
using QuabeLor.Business.VendasPendentes.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.VendasPendentes;

namespace QuabeLor.Business.Pendentes.Vendas
{
    /// <summary>
    /// Trips taken, of one bus pass or ticket or of one trip sale.
    /// </summary>
    public class VendaPendenteEntregaBUSList : tblVendaPendenteEntregaBUSList<VendaPendenteEntregaBUS>, ItblVendaPendenteEntregaBUSList
    {
        public VendaPendenteEntregaBUSList(Sige3Database db)
            : base(db)
        {
        }

        private VendaPendenteEntregaBUSListBusinessBase _business;

        public VendaPendenteEntregaBUSListBusinessBase GetBusiness()
        {
            if (_business == null)
                _business = new VendaPendenteEntregaBUSListBusiness(this);
            return _business;
        }

        protected override VendaPendenteEntregaBUS CreateItem(Sige3Database database)
        {
            return new VendaPendenteEntregaBUS(database);
        }

        public static VendaPendenteEntregaBUSList GetByVendaBUS(VendaBUS venda)
        {
            VendaPendenteEntregaBUSList l = new VendaPendenteEntregaBUSList(venda.Database);
            l.SelectRowByVenda(venda.ID);
            return l;
        }

        public static VendaPendenteEntregaBUSList GetByVendaPendenteBUS(VendaPendenteBUS venda)
        {
            VendaPendenteEntregaBUSList l = new VendaPendenteEntregaBUSList(venda.Database);
            l.SelectByVendaPendenteBUS(venda);
            return l;
        }

        public void SelectByVendaPendenteBUS(VendaPendenteBUS venda)
        {
            SelectRowByVendaPendente(venda.ID);
        }

        /// <summary>
        /// Cancels the trips taken from the pass or ticket: one entry, dated now, that takes back
        /// the trips of the entries in this list (nothing when none were taken).
        /// </summary>
        public void AddCancel(VendaPendenteBUS venda)
        {
            double usadas = 0;
            foreach (VendaPendenteEntregaBUS e in this)
                usadas += e.Quant;
            if (usadas == 0) return;
            VendaPendenteEntregaBUS cancel = new VendaPendenteEntregaBUS(Database);
            cancel.refVendaPendenteBUS = venda.ID;
            cancel.Data = Sige3AppBase.Now;
            cancel.Quant = -usadas;
            if (cancel.Insert() > 0) Add(cancel);
        }
    }
}
