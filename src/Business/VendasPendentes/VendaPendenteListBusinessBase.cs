using QuabeLor.Business.Documentos;
using QuabeLor.Business.VendasPendentes.Data;

namespace QuabeLor.Business.VendasPendentes
{
    /// <summary>
    /// Logic of a list of pending sales; the subclass makes delivery lists.
    /// </summary>
    public abstract class VendaPendenteListBusinessBase
    {
        protected ItblVendaPendenteList _parent;

        protected VendaPendenteListBusinessBase(ItblVendaPendenteList parent)
        {
            _parent = parent;
        }

        public abstract ItblVendaPendenteEntregaList NewVendaPendenteEntregaList();
    }
}
