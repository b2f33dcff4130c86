/*
 * Business object for an EspacamentoList, returned typed through the hiding _parent property.
 */
using QuabeLor.Data;
using QuabeLor.Sige3;


namespace QuabeLor.Business.Relatorios.Businesses
{
    public class EspacamentoListBusiness : EspacamentoListBusinessBase
    {
        public EspacamentoListBusiness(QuabeLor.Business.Relatorios.Desenhos.EspacamentoList parent) : base(parent)
        {
        }

        /// <summary>
        /// The direct cast throws InvalidCastException when the stored parent is another type.
        /// </summary>
        new public QuabeLor.Business.Relatorios.Desenhos.EspacamentoList _parent
        {
            get { return (QuabeLor.Business.Relatorios.Desenhos.EspacamentoList)base._parent; }
        }
    }
}
