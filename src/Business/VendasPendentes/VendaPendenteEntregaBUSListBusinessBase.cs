using QuabeLor.Business.VendasPendentes.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.VendasPendentes
{
    /// <summary>
    /// Logic of the trips taken from a bus pass or ticket.
    /// </summary>
    public abstract class VendaPendenteEntregaBUSListBusinessBase
    {
        protected ItblVendaPendenteEntregaBUSList _parent;

        protected VendaPendenteEntregaBUSListBusinessBase(ItblVendaPendenteEntregaBUSList parent)
        {
            _parent = parent;
        }

        /// <summary>
        /// The trips taken: the sum of the entries' quantities (cancellations count negative).
        /// </summary>
        public double GetTotal()
        {
            double total = 0;
            foreach (tblVendaPendenteEntregaBUS e in _parent)
                total += e.Quant;
            return total;
        }
    }
}
