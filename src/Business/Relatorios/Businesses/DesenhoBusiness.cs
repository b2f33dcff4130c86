/*
 * Business object for a Desenho, returned typed through the hiding Parent property.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;


namespace QuabeLor.Business.Relatorios.Businesses
{
    public class DesenhoBusiness : DesenhoBusinessBase
    {
        public DesenhoBusiness(QuabeLor.Business.Relatorios.Desenhos.Desenho p) : base(p) 
        {
        }

        /// <summary>
        /// The as cast yields null, not an exception, for a parent of another type.
        /// </summary>
        new public QuabeLor.Business.Relatorios.Desenhos.Desenho Parent
        {
            get { return _parent as QuabeLor.Business.Relatorios.Desenhos.Desenho; }
        }
    }
}
