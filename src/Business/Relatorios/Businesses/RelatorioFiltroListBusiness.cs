/*
 * Business object for a RelatorioFiltroList, returned typed through a property that hides
 * base._parent.
 */
using QuabeLor.Data;
using QuabeLor.Sige3;


namespace QuabeLor.Business.Relatorios.Businesses
{
    public class RelatorioFiltroListBusiness : RelatorioFiltroListBusinessBase
    {
        public RelatorioFiltroListBusiness(QuabeLor.Business.Relatorios.Filters.RelatorioFiltroList parent) : base(parent)
        {
        }

        /// <summary>
        /// The direct cast throws InvalidCastException when the stored parent is another type.
        /// </summary>
        new public QuabeLor.Business.Relatorios.Filters.RelatorioFiltroList _parent
        {
            get { return (QuabeLor.Business.Relatorios.Filters.RelatorioFiltroList)base._parent; }
        }
    }
}
