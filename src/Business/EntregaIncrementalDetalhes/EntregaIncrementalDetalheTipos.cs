namespace QuabeLor.Business.EntregaIncrementalDetalhes
{
    /// <summary>
    /// The EntregaIncrementalDetalheTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum EntregaIncrementalDetalheTipos
    {
        Fraude = 0,
        Entrega = 1,
        Anulacao = 2,
        Encomenda = 3
    }
}
