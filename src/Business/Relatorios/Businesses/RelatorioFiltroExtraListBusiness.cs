/*
 * Business object for a RelatorioFiltroExtraList, returned typed through a property that hides
 * base._parent.
 */
using QuabeLor.Data;
using QuabeLor.Sige3;


namespace QuabeLor.Business.Relatorios.Businesses
{
    public class RelatorioFiltroExtraListBusiness : RelatorioFiltroExtraListBusinessBase
    {
        public RelatorioFiltroExtraListBusiness(QuabeLor.Business.Relatorios.Filters.RelatorioFiltroExtraList parent) : base(parent)
        {
        }

        /// <summary>
        /// The direct cast throws InvalidCastException when the stored parent is not a
        /// RelatorioFiltroExtraList.
        /// </summary>
        new public QuabeLor.Business.Relatorios.Filters.RelatorioFiltroExtraList _parent
        {
            get { return (QuabeLor.Business.Relatorios.Filters.RelatorioFiltroExtraList)base._parent; }
        }
    }
}
