namespace QuabeLor.Business.Config.RedeSIGE.Postos
{
    /// <summary>
    /// The EstadoContaTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. Activa is 0: Utilizador.TestContaCC and EnsureContaBySectorTipo save a new
    /// account without setting Estado, and GetContaList drops inactive accounts, so the unset
    /// value must read as active.
    /// </remarks>
    public enum EstadoContaTipos
    {
        Inactiva = 1,
        Activa = 0
    }
}
