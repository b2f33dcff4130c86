/*
 * Business object for a GrupoRelatorio, returned typed through the hiding Parent property.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Relatorios.Businesses
{
    public class GrupoRelatorioBusiness : GrupoRelatorioBusinessBase
    {
        public GrupoRelatorioBusiness(QuabeLor.Business.Relatorios.GrupoRelatorios.GrupoRelatorio p) : base(p)
        {
        }

        /// <summary>
        /// The as cast yields null, not an exception, when the stored parent is another type.
        /// </summary>
        new public QuabeLor.Business.Relatorios.GrupoRelatorios.GrupoRelatorio Parent
        {
            get { return _parent as QuabeLor.Business.Relatorios.GrupoRelatorios.GrupoRelatorio; }
        }
    }
}
