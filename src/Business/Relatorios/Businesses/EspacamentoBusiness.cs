/*
 * Business object for an Espacamento, returned typed through the hiding Parent property.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

using QuabeLor.Business.Relatorios.Desenhos;

namespace QuabeLor.Business.Relatorios.Businesses
{
    public class EspacamentoBusiness : EspacamentoBusinessBase
    {
        public EspacamentoBusiness(QuabeLor.Business.Relatorios.Desenhos.Espacamento p) : base(p) 
        {
        }

        /// <summary>
        /// The as cast yields null, not an exception, when the stored parent is another type.
        /// </summary>
        new public QuabeLor.Business.Relatorios.Desenhos.Espacamento Parent 
        {
            get { return _parent as QuabeLor.Business.Relatorios.Desenhos.Espacamento; }
        }
    }
}
