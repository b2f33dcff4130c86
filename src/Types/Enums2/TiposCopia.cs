namespace QuabeLor.Types.Enums2
{
    /// <summary>
    /// The TiposCopia values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum TiposCopia
    {
        Preto = 0,
        Cores = 1
    }
}
