namespace QuabeLor.Business.Utilizadores.Data
{
    /// <summary>
    /// A user group (UtilizadorGrupo).
    /// </summary>
    public interface ItblUtilizadorGrupo
    {
    }
}
