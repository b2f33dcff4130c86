namespace QuabeLor.Business.Documentos
{
    /// <summary>
    /// The MultibancoEstados values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum MultibancoEstados
    {
        Emitido = 0,
        Recebido = 1,
        Impresso = 2
    }
}
