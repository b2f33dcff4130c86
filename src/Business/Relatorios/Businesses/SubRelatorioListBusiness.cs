/*
 * Business object for a SubRelatorioList, returned typed through a property that hides
 * base._parent.
 */
using QuabeLor.Data;
using QuabeLor.Sige3;


namespace QuabeLor.Business.Relatorios.Businesses
{
    public class SubRelatorioListBusiness : SubRelatorioListBusinessBase
    {
        public SubRelatorioListBusiness(QuabeLor.Business.Relatorios.FiltroSubReport.SubRelatorioList parent) : base(parent)
        {
        }

        /// <summary>
        /// The direct cast throws InvalidCastException when the stored parent is not a
        /// SubRelatorioList.
        /// </summary>
        new public QuabeLor.Business.Relatorios.FiltroSubReport.SubRelatorioList _parent
        {
            get { return (QuabeLor.Business.Relatorios.FiltroSubReport.SubRelatorioList)base._parent; }
        }
    }
}
