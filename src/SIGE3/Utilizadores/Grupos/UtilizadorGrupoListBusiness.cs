using QuabeLor.Business.Utilizadores.Grupos;

namespace QuabeLor.Sige3.Utilizadores.Grupos
{
    /// <summary>
    /// The application's logic over a list of user groups; it keeps the base behaviour.
    /// </summary>
    public class UtilizadorGrupoListBusiness : UtilizadorGrupoListBusinessBase
    {
        public UtilizadorGrupoListBusiness(UtilizadorGrupoList parent) : base(parent) { }
    }
}
