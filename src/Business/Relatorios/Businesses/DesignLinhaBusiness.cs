/*
 * Business object for a DesignLinha, returned typed through the hiding Parent property.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Relatorios.Businesses
{
    public class DesignLinhaBusiness : DesignLinhaBusinessBase
    {
        public DesignLinhaBusiness(QuabeLor.Business.Relatorios.Desenhos.DesignLinha p) : base(p) 
        {
        }

        /// <summary>
        /// The as cast yields null, not an exception, for a parent of another type.
        /// </summary>
        new public QuabeLor.Business.Relatorios.Desenhos.DesignLinha Parent
        {
            get { return _parent as QuabeLor.Business.Relatorios.Desenhos.DesignLinha; }
        }
    }
}
