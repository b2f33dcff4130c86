/*
 * Business object for a DesignLinhaList, returned typed through the hiding _parent property.
 */
using QuabeLor.Data;
using QuabeLor.Sige3;


namespace QuabeLor.Business.Relatorios.Businesses
{
    public class DesignLinhaListBusiness : DesignLinhaListBusinessBase
    {
        public DesignLinhaListBusiness(QuabeLor.Business.Relatorios.Desenhos.DesignLinhaList parent) : base(parent)
        {
        }

        /// <summary>
        /// The direct cast throws InvalidCastException when the stored parent is another type.
        /// </summary>
        new public QuabeLor.Business.Relatorios.Desenhos.DesignLinhaList _parent
        {
            get { return (QuabeLor.Business.Relatorios.Desenhos.DesignLinhaList)base._parent; }
        }
    }
}
