using QuabeLor.Business.Documentos;
using QuabeLor.Business.VendasPendentes.Data;

namespace QuabeLor.Business.VendasPendentes
{
    /// <summary>
    /// Logic of the deliveries of a pending sale.
    /// </summary>
    public abstract class VendaPendenteEntregaListBusinessBase
    {
        protected ItblVendaPendenteEntregaList _parent;

        protected VendaPendenteEntregaListBusinessBase(ItblVendaPendenteEntregaList parent)
        {
            _parent = parent;
        }

    }
}
