/*
 * Business object for a RelatorioList, returned typed through the hiding _parent property.
 */
using QuabeLor.Data;
using QuabeLor.Sige3;
using System.Windows.Forms;

namespace QuabeLor.Business.Relatorios.Businesses
{
    public class RelatorioListBusiness : RelatorioListBusinessBase
    {
        public RelatorioListBusiness(RelatorioList parent) : base(parent)
        {
        }

        /// <summary>
        /// The direct cast throws InvalidCastException for another type.
        /// </summary>
        new public RelatorioList _parent
        {
            get { return (RelatorioList)base._parent; }
        }
    }
}
