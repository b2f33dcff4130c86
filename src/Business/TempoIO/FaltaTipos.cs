namespace QuabeLor.Business.TempoIO
{
    /// <summary>
    /// The FaltaTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use (EnumT's switch order where it lists them).
    /// </remarks>
    public enum FaltaTipos
    {
        Ferias = 0,
        Falta = 1,
        HorasExtra = 2
    }
}
