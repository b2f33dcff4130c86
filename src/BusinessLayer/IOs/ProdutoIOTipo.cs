namespace QuabeLor.BusinessLayer.IOs
{
    /// <summary>
    /// The ProdutoIOTipo values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum ProdutoIOTipo
    {
        Entrada = 0,
        Devolucao = 1,
        Saida = 2,
        RegularizacaoEntrada = 3,
        RegularizacaoSaida = 4,
        CorreccaoStock = 5,
        RecepcaoEncomenda = 6,
        Normal = 7
    }
}
