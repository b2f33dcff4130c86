namespace QuabeLor.Business.Documentos
{
    /// <summary>
    /// The MultibancoEstados values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. Impresso = 1: Terceiro.PagarByMultibanco pays the third party's documents
    /// whose reference is in state 1, the client references printed on them (Impresso,
    /// DocumentoMultibancoList.InsertOrUpdateReferenciaMB), and marks them Recebido. The other
    /// members follow the order of first use.
    /// </remarks>
    public enum MultibancoEstados
    {
        Emitido = 0,
        Impresso = 1,
        Recebido = 2
    }
}
