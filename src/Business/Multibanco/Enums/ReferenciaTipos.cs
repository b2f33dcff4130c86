namespace QuabeLor.Business.Multibanco.Enums
{
    /// <summary>
    /// The ReferenciaTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum ReferenciaTipos
    {
        Processo = 0,
        Código = 1,
        Geral = 2
    }
}
