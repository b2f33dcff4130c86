namespace QuabeLor.Business.Biometria
{
    /// <summary>
    /// The BioTransferStatus values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// Suspenso is Transferido: BTerminalTransfer.SetTransferidoNoUpdate sets Suspenso where
    /// SetTransferido sets Transferido, with the same values the terminal reported.
    /// </remarks>
    public enum BioTransferStatus
    {
        NaoTransferido = 0,
        Transferido = 1,
        TransferenciaAnulada = 2,
        Suspenso = Transferido,
        Aviso = 4,
        PrepararTransferencia = 5
    }
}
