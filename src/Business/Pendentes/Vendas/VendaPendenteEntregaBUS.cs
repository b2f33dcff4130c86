using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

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

        /// <summary>
        /// Records trips taken now from the bus pass or ticket; returns the new row's ID.
        /// </summary>
        public long Save(long refVendaPendenteBUS, double quant)
        {
            this.refVendaPendenteBUS = refVendaPendenteBUS;
            this.Data = Sige3AppBase.Now;
            this.Quant = quant;
            return Insert();
        }

        /// <summary>
        /// Records trips taken now against a trip sale (a trip paid on board); returns the new
        /// row's ID.
        /// </summary>
        public long SaveVenda(long refVendaBUS, double quant)
        {
            this.refVendaBUS = refVendaBUS;
            this.Data = Sige3AppBase.Now;
            this.Quant = quant;
            return Insert();
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new VendaPendenteEntregaBUSList(Database);
        }
    }
}
