namespace QuabeLor.Business.Biometria
{
    /// <summary>
    /// The BioTransferStatus values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use (EnumT's switch order where it lists them).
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
