namespace QuabeLor.Business.Config.RedeSIGE.Postos
{
    /// <summary>
    /// The EstadoContaTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum EstadoContaTipos
    {
        Inactiva = 0,
        Activa = 1
    }
}
