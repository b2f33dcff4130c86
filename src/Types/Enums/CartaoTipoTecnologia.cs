namespace QuabeLor.Types.Enums
{
    /// <summary>
    /// The CartaoTipoTecnologia values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum CartaoTipoTecnologia
    {
        Magnetico = 0,
        RF_125 = 1,
        PicoTag = 2,
        MiFare = 3,
        CodigoBarras = 4,
        Legic = 5,
        UHF = 6
    }
}
