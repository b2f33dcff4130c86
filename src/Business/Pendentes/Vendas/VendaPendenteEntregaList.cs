/*
 * Typed list of VendaPendenteEntrega rows; GetByVendaPendente loads the rows of one pending sale.
 */
using QuabeLor.Business.VendasPendentes.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Pendentes.Vendas
{
    /// <summary>
    /// The deliveries of a pending sale.
    /// </summary>
    public class VendaPendenteEntregaList : tblVendaPendenteEntregaList<VendaPendenteEntrega>, ItblVendaPendenteEntregaList
    {
        public VendaPendenteEntregaList(Sige3Database db)
            : base(db)
        {
        }

        protected override VendaPendenteEntrega CreateItem(Sige3Database database)
        {
            return new VendaPendenteEntrega(database);
        }

        /// <summary>
        /// Uses the sale's own database and selects rows by the sale's ID; each call builds and
        /// fills a new list, with nothing cached between calls.
        /// </summary>
        public static VendaPendenteEntregaList GetByVendaPendente(VendaPendente venda)
        {
            VendaPendenteEntregaList l = new VendaPendenteEntregaList(venda.Database);
            l.SelectRowByVendaPendente(venda.ID);
            return l;
        }
    }
}
