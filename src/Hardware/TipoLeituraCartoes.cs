namespace QuabeLor.Hardware
{
    /// <summary>
    /// The TipoLeituraCartoes values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum TipoLeituraCartoes
    {
        CartaoMagnetico = 0,
        CartaoRF = 1,
        QrCode = 2,
        empty = 3
    }
}
