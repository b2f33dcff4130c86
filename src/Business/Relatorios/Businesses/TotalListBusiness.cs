/*
 * Business object for a TotalList, returned typed through the hiding _parent property.
 */
using QuabeLor.Data;
using QuabeLor.Sige3;


namespace QuabeLor.Business.Relatorios.Businesses
{
    public class TotalListBusiness : TotalListBusinessBase
    {
        public TotalListBusiness(QuabeLor.Business.Relatorios.Totais.TotalList parent) : base(parent)
        {
        }

        /// <summary>
        /// The direct cast throws InvalidCastException for a parent of another type.
        /// </summary>
        new public QuabeLor.Business.Relatorios.Totais.TotalList _parent
        {
            get { return (QuabeLor.Business.Relatorios.Totais.TotalList)base._parent; }
        }
    }
}
