namespace QuabeLor.Business.Produtos
{
    /// <summary>
    /// The ProdutoSubsidioTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use. PrecoFixo is Total: the meal price (ProdutoRefeicao) of a
    /// product subsidised in total is the fixed subsidy price, and EnumT labels the choice Total.
    /// Nenhum, a new product's value, is NaoSubsidiada, which the meal price reads.
    /// </remarks>
    public enum ProdutoSubsidioTipos
    {
        Parcial = 0,
        Total = 1,
        PrecoMedioCusto = 2,
        Nenhum = 3,
        PrecoFixo = Total,
        NaoSubsidiada = Nenhum
    }
}
