namespace QuabeLor.Business.Utilizadores.Grupos
{
    /// <summary>
    /// A list of user groups (UtilizadorGrupoList), as a user's business logic creates it.
    /// </summary>
    public interface ItblUtilizadorGrupoList
    {
    }
}
