/*
 * Business object for a DesenhoList, returned typed through the hiding _parent property.
 */
using QuabeLor.Data;
using QuabeLor.Sige3;


namespace QuabeLor.Business.Relatorios.Businesses
{
    public class DesenhoListBusiness : DesenhoListBusinessBase
    {
        public DesenhoListBusiness(QuabeLor.Business.Relatorios.Desenhos.DesenhoList parent) : base(parent)
        {
        }

        /// <summary>
        /// The direct cast throws InvalidCastException when the stored parent is another type.
        /// </summary>
        new public QuabeLor.Business.Relatorios.Desenhos.DesenhoList _parent
        {
            get { return (QuabeLor.Business.Relatorios.Desenhos.DesenhoList)base._parent; }
        }
    }
}
