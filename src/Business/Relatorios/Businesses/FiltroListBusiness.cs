/*
 * Business object for a FiltroList, returned typed through the hiding _parent property.
 */
using QuabeLor.Data;
using QuabeLor.Sige3;


namespace QuabeLor.Business.Relatorios.Businesses
{
    public class FiltroListBusiness : FiltroListBusinessBase
    {
        public FiltroListBusiness(QuabeLor.Business.Relatorios.Filters.FiltroList parent) : base(parent)
        {
        }

        /// <summary>
        /// The direct cast throws InvalidCastException when the stored parent is another type.
        /// </summary>
        new public QuabeLor.Business.Relatorios.Filters.FiltroList _parent
        {
            get { return (QuabeLor.Business.Relatorios.Filters.FiltroList)base._parent; }
        }
    }
}
