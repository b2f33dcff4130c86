/*
 * Business object for a DesenhoGrupoList, returned typed through a property that hides
 * base._parent.
 */
using QuabeLor.Data;
using QuabeLor.Sige3;


namespace QuabeLor.Business.Relatorios.Businesses
{
    public class DesenhoGrupoListBusiness : DesenhoGrupoListBusinessBase
    {
        public DesenhoGrupoListBusiness(QuabeLor.Business.Relatorios.Desenhos.DesenhoGrupoList parent) : base(parent)
        {
        }

        /// <summary>
        /// The direct cast throws InvalidCastException when the stored parent is another type.
        /// </summary>
        new public QuabeLor.Business.Relatorios.Desenhos.DesenhoGrupoList _parent
        {
            get { return (QuabeLor.Business.Relatorios.Desenhos.DesenhoGrupoList)base._parent; }
        }
    }
}
