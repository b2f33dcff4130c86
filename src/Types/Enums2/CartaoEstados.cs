namespace QuabeLor.Types.Enums2
{
    /// <summary>
    /// The CartaoEstados values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum CartaoEstados
    {
        Activo = 0,
        Bloqueado = 1,
        Pedido = 2,
        Eliminado = 3,
        NORMAL = 4,
        Normal = NORMAL,
        ForaDeUso = 5
    }
}
