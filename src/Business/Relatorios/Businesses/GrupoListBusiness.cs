/*
 * Business object for a GrupoList, returned typed through the hiding _parent property.
 */
using QuabeLor.Data;
using QuabeLor.Sige3;


namespace QuabeLor.Business.Relatorios.Businesses
{
    public class GrupoListBusiness : GrupoListBusinessBase
    {
        public GrupoListBusiness(QuabeLor.Business.Relatorios.Grupos.GrupoList parent) : base(parent)
        {
        }

        /// <summary>
        /// The direct cast throws InvalidCastException for a parent of another type.
        /// </summary>
        new public QuabeLor.Business.Relatorios.Grupos.GrupoList _parent
        {
            get { return (QuabeLor.Business.Relatorios.Grupos.GrupoList)base._parent; }
        }
    }
}
