/*
 * Business object for a SubRelatorio: the constructor passes the entity to the base class, and the
 * hiding Parent property reads the stored parent back with its concrete type.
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
    public class SubRelatorioBusiness : SubRelatorioBusinessBase
    {
        public SubRelatorioBusiness(QuabeLor.Business.Relatorios.FiltroSubReport.SubRelatorio p) : base(p) 
        {
        }

        /// <summary>
        /// The as cast yields null, not an exception, when the stored parent is not a SubRelatorio,
        /// so callers should check for null.
        /// </summary>
        new public QuabeLor.Business.Relatorios.FiltroSubReport.SubRelatorio Parent
        {
            get { return _parent as QuabeLor.Business.Relatorios.FiltroSubReport.SubRelatorio; }
        }
    }
}
