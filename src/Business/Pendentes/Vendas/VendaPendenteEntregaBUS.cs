using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Pendentes.Vendas
{
    /// <summary>
    /// Trips taken on a date from a bus pass or ticket (refVendaPendenteBUS) or counted against a
    /// trip sale (refVendaBUS).
    /// </summary>
    public class VendaPendenteEntregaBUS : tblVendaPendenteEntregaBUS
    {
        public VendaPendenteEntregaBUS(Sige3Database db)
            : base(db)
        {
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new VendaPendenteEntregaBUSList(Database);
        }
    }
}
