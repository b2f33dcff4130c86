/*
 * Business object for a Campo, returned typed through the hiding Parent property.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

using QuabeLor.Business.Relatorios.Desenhos;

namespace QuabeLor.Business.Relatorios.Businesses
{
    public class CampoBusiness : CampoBusinessBase
    {
        public CampoBusiness(QuabeLor.Business.Relatorios.Campos.Campo p) : base(p)
        {
            
        }

        /// <summary>
        /// The as cast yields null, not an exception, for a parent of another type.
        /// </summary>
        new public QuabeLor.Business.Relatorios.Campos.Campo Parent 
        {
            get { return _parent as QuabeLor.Business.Relatorios.Campos.Campo; }
        }
    }
}
