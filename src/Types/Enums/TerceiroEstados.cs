namespace QuabeLor.Types.Enums
{
    /// <summary>
    /// The TerceiroEstados values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum TerceiroEstados
    {
        Inactivo = 0,
        Activo = 1
    }
}
