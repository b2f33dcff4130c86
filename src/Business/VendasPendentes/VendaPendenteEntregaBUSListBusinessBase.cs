using QuabeLor.Business.Documentos;
using QuabeLor.Business.VendasPendentes.Data;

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

    }
}
