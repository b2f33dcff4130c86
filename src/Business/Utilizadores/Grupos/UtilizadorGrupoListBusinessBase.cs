namespace QuabeLor.Business.Utilizadores.Grupos
{
    /// <summary>
    /// The application's logic over a list of user groups.
    /// </summary>
    public abstract class UtilizadorGrupoListBusinessBase
    {
        protected ItblUtilizadorGrupoList _parent;

        protected UtilizadorGrupoListBusinessBase(ItblUtilizadorGrupoList parent)
        {
            _parent = parent;
        }
    }
}
