namespace QuabeLor.Types.Enums2
{
    /// <summary>
    /// The TamanhosCopia values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum TamanhosCopia
    {
        A4 = 0,
        A3 = 1,
        A5 = 2
    }
}
