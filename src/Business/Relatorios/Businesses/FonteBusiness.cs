/*
 * Business object for a Fonte, returned typed through the hiding Parent property.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

using QuabeLor.Business.Relatorios.Desenhos;
using QuabeLor.Business.Relatorios.Enums;

namespace QuabeLor.Business.Relatorios.Businesses
{
    public class FonteBusiness : FonteBusinessBase
    {
        public FonteBusiness(QuabeLor.Business.Relatorios.Fontes.Fonte p) : base(p)
        
        {
        }

        /// <summary>
        /// The as cast yields null, not an exception, when the stored parent is another type.
        /// </summary>
        new public QuabeLor.Business.Relatorios.Fontes.Fonte Parent
        {
            get { return _parent as QuabeLor.Business.Relatorios.Fontes.Fonte; }
        }
    }
}
