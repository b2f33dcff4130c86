namespace QuabeLor.Types.Enums2
{
    /// <summary>
    /// The TerceiroTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum TerceiroTipos
    {
        Cliente = 0,
        Fornecedor = 1,
        Desconhecido = 2
    }
}
