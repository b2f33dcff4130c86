using QuabeLor.Business.Documentos;
using QuabeLor.Business.VendasPendentes.Data;

namespace QuabeLor.Business.VendasPendentes
{
    /// <summary>
    /// Pending-sale logic shared by the applications; the subclass makes its lines and delivery lists.
    /// </summary>
    public abstract class VendaPendenteBusinessBase
    {
        protected ItblVendaPendente _parent;

        protected VendaPendenteBusinessBase(ItblVendaPendente parent)
        {
            _parent = parent;
        }

        protected abstract ItblDocumentoLinha NewDocumentoLinha();

        public abstract ItblVendaPendenteEntregaList NewVendaPendenteEntregaList();
    }
}
