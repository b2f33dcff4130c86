namespace QuabeLor.Types.Enums
{
    /// <summary>
    /// The FuncionamentoSistemaTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum FuncionamentoSistemaTipos
    {
        Normal = 0,
        ModoOff = 1,
        Central = 2
    }
}
