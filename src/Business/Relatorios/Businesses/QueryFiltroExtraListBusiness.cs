/*
 * Business object for a QueryFiltroExtraList, returned typed through a property that hides
 * base._parent.
 */
using QuabeLor.Data;
using QuabeLor.Sige3;


namespace QuabeLor.Business.Relatorios.Businesses
{
    public class QueryFiltroExtraListBusiness : QueryFiltroExtraListBusinessBase
    {
        public QueryFiltroExtraListBusiness(QuabeLor.Business.Relatorios.Querys.QueryFiltroExtraList parent) : base(parent)
        {
        }

        /// <summary>
        /// The direct cast throws InvalidCastException when the stored parent is another type.
        /// </summary>
        new public QuabeLor.Business.Relatorios.Querys.QueryFiltroExtraList _parent
        {
            get { return (QuabeLor.Business.Relatorios.Querys.QueryFiltroExtraList)base._parent; }
        }
    }
}
