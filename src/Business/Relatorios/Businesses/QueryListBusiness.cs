/*
 * Business object for a QueryList, returned typed through the hiding _parent property.
 */
using QuabeLor.Data;
using QuabeLor.Sige3;
using System.Windows.Forms;

namespace QuabeLor.Business.Relatorios.Businesses
{
    public class QueryListBusiness : QueryListBusinessBase
    {
        public QueryListBusiness(QuabeLor.Business.Relatorios.Querys.QueryList parent) : base(parent)
        {
        }

        /// <summary>
        /// The direct cast throws InvalidCastException when the stored parent is another type.
        /// </summary>
        new public QuabeLor.Business.Relatorios.Querys.QueryList _parent
        {
            get { return (QuabeLor.Business.Relatorios.Querys.QueryList)base._parent; }
        }
    }
}
