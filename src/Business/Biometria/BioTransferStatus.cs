namespace QuabeLor.Business.Biometria
{
    /// <summary>
    /// The BioTransferStatus values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum BioTransferStatus
    {
        NaoTransferido = 0,
        Transferido = 1,
        TransferenciaAnulada = 2,
        Suspenso = 3,
        Aviso = 4,
        PrepararTransferencia = 5
    }
}
