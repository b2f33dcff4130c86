namespace QuabeLor.Business.Menus
{
    /// <summary>
    /// The RestricoesPreVendaTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum RestricoesPreVendaTipos
    {
        Escalao = 0,
        Grupo = 1,
        Classe = 2
    }
}
