namespace QuabeLor.Business.Utilizadores
{
    /// <summary>
    /// The UtilizadorEstados values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum UtilizadorEstados
    {
        Activo = 0,
        Inactivo = 1
    }
}
