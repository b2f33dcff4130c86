namespace QuabeLor.Business.Produtos
{
    /// <summary>
    /// The TipoPrecoCusto values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use. The settings list (EnumList.GetCusto) names three of the cost bases as Produto's
    /// cost (Custo, GetCustoSuplemento) does under other names: PrecoMedioCusto is CustoMedio (the
    /// product's PrecoMedioCusto), PrecoCusto is Custo (its PrecoCusto) and PrecoClasse is
    /// TabelaPreco (the price of the user's class).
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
        PrecoMedioCusto = CustoMedio,
        PrecoCusto = Custo,
        PrecoClasse = TabelaPreco
    }
}
