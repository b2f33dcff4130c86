/*
 * Business object for a CaixaDadoList, returned typed through a property that hides base._parent.
 */
using QuabeLor.Data;
using QuabeLor.Sige3;


namespace QuabeLor.Business.Relatorios.Businesses
{
    public class CaixaDadoListBusiness : CaixaDadoListBusinessBase
    {
        public CaixaDadoListBusiness(QuabeLor.Business.Relatorios.Desenhos.CaixaDadoList parent) : base(parent)
        {
        }

        /// <summary>
        /// The direct cast throws InvalidCastException for a parent of another type.
        /// </summary>
        new public QuabeLor.Business.Relatorios.Desenhos.CaixaDadoList _parent
        {
            get { return (QuabeLor.Business.Relatorios.Desenhos.CaixaDadoList)base._parent; }
        }
    }
}
