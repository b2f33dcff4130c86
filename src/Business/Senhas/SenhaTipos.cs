namespace QuabeLor.Business.Senhas
{
    /// <summary>
    /// The SenhaTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum SenhaTipos
    {
        PrevF = 0,
        PAE = 1,
        FPost = 2
    }
}
