using QuabeLor.Business.Documentos;
using QuabeLor.Business.VendasPendentes.Data;

namespace QuabeLor.Business.VendasPendentes
{
    /// <summary>
    /// Bus pass/ticket logic shared by the applications; the subclass makes its lines and trip lists.
    /// </summary>
    public abstract class VendaPendenteBUSBusinessBase
    {
        protected ItblVendaPendenteBUS _parent;

        protected VendaPendenteBUSBusinessBase(ItblVendaPendenteBUS parent)
        {
            _parent = parent;
        }

        protected abstract ItblDocumentoLinha NewDocumentoLinha();

        public abstract ItblVendaPendenteEntregaBUSList NewVendaPendenteEntregaBUSList();
    }
}
