/*
 * Business object for a GrupoOrdenacaoList, returned typed through a property that hides
 * base._parent.
 */
using QuabeLor.Data;
using QuabeLor.Sige3;


namespace QuabeLor.Business.Relatorios.Businesses
{
    public class GrupoOrdenacaoListBusiness : GrupoOrdenacaoListBusinessBase
    {
        public GrupoOrdenacaoListBusiness(QuabeLor.Business.Relatorios.Grupos.GrupoOrdenacaoList parent) : base(parent)
        {
        }

        /// <summary>
        /// The direct cast throws InvalidCastException when the stored parent is another type.
        /// </summary>
        new public QuabeLor.Business.Relatorios.Grupos.GrupoOrdenacaoList _parent
        {
            get { return (QuabeLor.Business.Relatorios.Grupos.GrupoOrdenacaoList)base._parent; }
        }
    }
}
