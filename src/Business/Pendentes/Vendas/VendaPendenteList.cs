/*
 * Typed list of VendaPendente rows, also reachable through the ItblVendaPendenteList interface;
 * CreateItem makes each item on the database it is given.
 */
using QuabeLor.Business.VendasPendentes.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Pendentes.Vendas
{
    /// <summary>
    /// Pending sales (goods paid now, delivered later).
    /// </summary>
    public class VendaPendenteList : tblVendaPendenteList<VendaPendente>, ItblVendaPendenteList
    {
        public VendaPendenteList(Sige3Database db)
            : base(db)
        {
        }

        protected override VendaPendente CreateItem(Sige3Database database)
        {
            return new VendaPendente(database);
        }
    }
}
