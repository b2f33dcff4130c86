namespace QuabeLor.Business.Acessos
{
    /// <summary>
    /// The TerminalTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum TerminalTipos
    {
        Ethernet = 0,
        MXreader = 1,
        Can = 2,
        Suprema = 3
    }
}
