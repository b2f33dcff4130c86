namespace QuabeLor.Business.Utilizadores.Suspensoes
{
    /// <summary>
    /// The UtilizadorSuspensaoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use (EnumT's switch order where it lists them).
    /// </remarks>
    public enum UtilizadorSuspensaoTipos
    {
        Autocarro = 0,
        Geral = 1
    }
}
