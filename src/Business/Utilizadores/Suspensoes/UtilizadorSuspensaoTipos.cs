namespace QuabeLor.Business.Utilizadores.Suspensoes
{
    /// <summary>
    /// The UtilizadorSuspensaoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum UtilizadorSuspensaoTipos
    {
        Autocarro = 0,
        Geral = 1
    }
}
