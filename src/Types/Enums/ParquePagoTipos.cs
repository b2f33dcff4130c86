namespace QuabeLor.Types.Enums
{
    /// <summary>
    /// The ParquePagoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum ParquePagoTipos
    {
        Minutos = 0,
        Horas = 1,
        Dias = 2,
        Meses = 3,
        Anos = 4
    }
}
