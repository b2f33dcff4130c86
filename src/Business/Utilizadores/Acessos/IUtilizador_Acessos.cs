namespace QuabeLor.Business.Utilizadores.Acessos
{
    /// <summary>
    /// A user's presence at the school.
    /// </summary>
    public interface IUtilizador_Acessos
    {
        /// <summary>
        /// True when the user's last passage was an entry.
        /// </summary>
        bool IsIn();
    }
}
