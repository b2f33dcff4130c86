/*
 * Business object for a GrupoOrdenacao, returned typed through the hiding Parent property.
 */
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Relatorios.Businesses
{
    public class GrupoOrdenacaoBusiness : GrupoOrdenacaoBusinessBase
    {
        public GrupoOrdenacaoBusiness(QuabeLor.Business.Relatorios.Grupos.GrupoOrdenacao p) : base(p) 
        {
        }

        /// <summary>
        /// The as cast yields null, not an exception, for a parent of another type.
        /// </summary>
        new public QuabeLor.Business.Relatorios.Grupos.GrupoOrdenacao Parent
        {
            get { return _parent as QuabeLor.Business.Relatorios.Grupos.GrupoOrdenacao; }
        }
    }
}
