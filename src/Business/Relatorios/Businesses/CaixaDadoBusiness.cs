/*
 * Business object for a CaixaDado, returned typed through the hiding Parent property.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Relatorios.Businesses
{
    public class CaixaDadoBusiness : CaixaDadoBusinessBase
    {
        public CaixaDadoBusiness(QuabeLor.Business.Relatorios.Desenhos.CaixaDado p) : base(p) 
        {
        }

        /// <summary>
        /// The as cast yields null for a parent of another type.
        /// </summary>
        new public QuabeLor.Business.Relatorios.Desenhos.CaixaDado Parent
        {
            get { return _parent as QuabeLor.Business.Relatorios.Desenhos.CaixaDado; }
        }
    }
}
