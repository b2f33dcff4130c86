using QuabeLor.Business.Documentos.Integracoes;
using QuabeLor.Business.Pendentes.Vendas;
using QuabeLor.Business.VendasPendentes.Data;

namespace QuabeLor.Business.VendasPendentes
{
    /// <summary>
    /// Logic of the bus passes and tickets bought on a sales line: whether the sale can be
    /// reversed. The subclass makes trip lists.
    /// </summary>
    public abstract class VendaPendenteBUSListBusinessBase
    {
        protected ItblVendaPendenteBUSList _parent;

        protected VendaPendenteBUSListBusinessBase(ItblVendaPendenteBUSList parent)
        {
            _parent = parent;
        }

        public abstract ItblVendaPendenteEntregaBUSList NewVendaPendenteEntregaBUSList();

        /// <summary>
        /// A pass or ticket can be cancelled only while none of its trips was taken.
        /// </summary>
        public IntegracaoResult CanCancel()
        {
            VendaPendenteBUSList lista = _parent as VendaPendenteBUSList;
            if (lista == null) return IntegracaoResult.Ok();
            foreach (VendaPendenteBUS v in lista)
            {
                double usadas = 0;
                foreach (VendaPendenteEntregaBUS e in v.Entregas)
                    usadas += e.Quant;
                if (usadas > 0)
                    return IntegracaoResult.Marcacao_consumida();
            }
            return IntegracaoResult.Ok();
        }
    }
}
