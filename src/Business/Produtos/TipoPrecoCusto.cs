namespace QuabeLor.Business.Produtos
{
    /// <summary>
    /// The TipoPrecoCusto values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum TipoPrecoCusto
    {
        Unitario = 0,
        UltimoPreco = 1,
        CustoMedio = 2,
        Custo = 3,
        Default = 4,
        TabelaPreco = 5,
        Escalao = 6,
        UltimaEntrada = 7,
        PrecoMedioCusto = 8,
        PrecoCusto = 9,
        PrecoClasse = 10
    }
}
