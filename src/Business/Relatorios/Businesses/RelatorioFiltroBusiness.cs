/*
 * Business object for a RelatorioFiltro: the constructor passes the entity to the base, and Parent
 * reads it back typed.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

using QuabeLor.Business.Relatorios.Desenhos;

namespace QuabeLor.Business.Relatorios.Businesses
{
    public class RelatorioFiltroBusiness : RelatorioFiltroBusinessBase
    {
        public RelatorioFiltroBusiness(QuabeLor.Business.Relatorios.Filters.RelatorioFiltro p) : base(p) 
        {
        }

        /// <summary>
        /// The as cast yields null, not an exception, for a parent of another type.
        /// </summary>
        new public QuabeLor.Business.Relatorios.Filters.RelatorioFiltro Parent
        {
            get { return _parent as QuabeLor.Business.Relatorios.Filters.RelatorioFiltro; }
        }
    }
}
