/*
 * Business object for a RelatorioFiltroExtra: the constructor passes the entity to the base class,
 * and the hiding Parent property reads the stored parent back with its concrete type.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

using QuabeLor.Business.Relatorios.Filters;

using QuabeLor.Business.Relatorios.Desenhos;
using QuabeLor.Business.Relatorios.Querys;

using System.Windows.Forms;
using QuabeLor.Business.Relatorios.FiltroSubReport;
using QuabeLor.Business.Relatorios.Enums;

namespace QuabeLor.Business.Relatorios.Businesses
{
    public class RelatorioFiltroExtraBusiness : RelatorioFiltroExtraBusinessBase
    {
        public RelatorioFiltroExtraBusiness(QuabeLor.Business.Relatorios.Filters.RelatorioFiltroExtra p) : base(p) 
        {
        }

        /// <summary>
        /// The as cast yields null, not an exception, when the stored parent is not a
        /// RelatorioFiltroExtra, so callers should check for null.
        /// </summary>
        new public QuabeLor.Business.Relatorios.Filters.RelatorioFiltroExtra Parent
        {
            get { return _parent as QuabeLor.Business.Relatorios.Filters.RelatorioFiltroExtra; }
        }
    }
}
