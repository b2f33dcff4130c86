namespace QuabeLor.Business.TempoIO
{
    /// <summary>
    /// The FaltaTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum FaltaTipos
    {
        Ferias = 0,
        Falta = 1,
        HorasExtra = 2
    }
}
