/*
 * Business object for a FonteList, returned typed through the hiding _parent property.
 */
using QuabeLor.Data;
using QuabeLor.Sige3;


namespace QuabeLor.Business.Relatorios.Businesses
{
    public class FonteListBusiness : FonteListBusinessBase
    {
        public FonteListBusiness(QuabeLor.Business.Relatorios.Fontes.FonteList parent) : base(parent)
        {
        }

        /// <summary>
        /// The direct cast throws InvalidCastException for a parent of another type.
        /// </summary>
        new public QuabeLor.Business.Relatorios.Fontes.FonteList _parent
        {
            get { return (QuabeLor.Business.Relatorios.Fontes.FonteList)base._parent; }
        }
    }
}
