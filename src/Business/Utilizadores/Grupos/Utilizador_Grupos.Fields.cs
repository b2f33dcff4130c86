namespace QuabeLor.Business.Utilizadores.Grupos
{
    /// <summary>
    /// Utilizador_Grupos: the user whose groups these are and the membership rows.
    /// </summary>
    public partial class Utilizador_Grupos
    {
        private QuabeLor.Business.Utilizadores.Utilizador _utilizador;
        private UtilizadorGruposList _lista;
    }
}
