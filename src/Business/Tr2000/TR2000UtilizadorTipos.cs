namespace QuabeLor.Business.Tr2000
{
    /// <summary>
    /// The TR2000UtilizadorTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum TR2000UtilizadorTipos
    {
        Utilizador = 0,
        Grupo = 1
    }
}
