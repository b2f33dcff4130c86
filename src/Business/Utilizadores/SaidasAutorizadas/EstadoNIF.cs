namespace QuabeLor.Business.Utilizadores.SaidasAutorizadas
{
    /// <summary>
    /// The EstadoNIF values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The tree names none of its members.
    /// </remarks>
    public enum EstadoNIF
    {
    }
}
