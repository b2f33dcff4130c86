namespace QuabeLor.Business.Utilizadores.Grupos
{
    /// <summary>
    /// UtilizadorGrupoList: the application's logic, made on first use (GetBusiness).
    /// </summary>
    public partial class UtilizadorGrupoList
    {
        private UtilizadorGrupoListBusinessBase _business;
    }
}
