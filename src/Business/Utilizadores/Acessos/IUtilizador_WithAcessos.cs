namespace QuabeLor.Business.Utilizadores.Acessos
{
    /// <summary>
    /// A user whose passages are recorded.
    /// </summary>
    public interface IUtilizador_WithAcessos
    {
        IUtilizador_Acessos GetAcessos();
    }
}
