/*
 * Business object for a GrupoRelatorioList, returned typed through a property that hides
 * base._parent.
 */
using QuabeLor.Data;
using QuabeLor.Sige3;


namespace QuabeLor.Business.Relatorios.Businesses
{
    public class GrupoRelatorioListBusiness : GrupoRelatorioListBusinessBase
    {
        public GrupoRelatorioListBusiness(QuabeLor.Business.Relatorios.GrupoRelatorios.GrupoRelatorioList parent) : base(parent)
        {
        }

        /// <summary>
        /// The direct cast throws InvalidCastException when the stored parent is another type.
        /// </summary>
        new public QuabeLor.Business.Relatorios.GrupoRelatorios.GrupoRelatorioList _parent
        {
            get { return (QuabeLor.Business.Relatorios.GrupoRelatorios.GrupoRelatorioList)base._parent; }
        }
    }
}
