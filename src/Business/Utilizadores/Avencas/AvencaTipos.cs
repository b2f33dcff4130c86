namespace QuabeLor.Business.Utilizadores.Avencas
{
    /// <summary>
    /// The AvencaTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum AvencaTipos
    {
        Normal = 0,
        Diária = 1,
        Unica_diária = 2,
        Unica_periodo = 3
    }
}
