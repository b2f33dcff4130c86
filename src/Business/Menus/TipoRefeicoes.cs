namespace QuabeLor.Business.Menus
{
    /// <summary>
    /// The TipoRefeicoes values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum TipoRefeicoes
    {
        Refeicoes = 0,
        Menus = 1
    }
}
