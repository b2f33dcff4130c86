namespace QuabeLor.Business.Menus
{
    /// <summary>
    /// The TipoRefeicoes values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use (EnumT's switch order where it lists them).
    /// </remarks>
    public enum TipoRefeicoes
    {
        Refeicoes = 0,
        Menus = 1
    }
}
