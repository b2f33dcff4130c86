namespace QuabeLor.Business.TempoIO
{
    /// <summary>
    /// The RelogioPontoTurnoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum RelogioPontoTurnoTipos
    {
        Fixo = 0,
        Perfil_horario = 1
    }
}
