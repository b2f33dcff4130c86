namespace QuabeLor.Business.Produtos
{
    /// <summary>
    /// The ProdutoSubsidioTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum ProdutoSubsidioTipos
    {
        Parcial = 0,
        Total = 1,
        PrecoMedioCusto = 2,
        Nenhum = 3,
        PrecoFixo = 4,
        NaoSubsidiada = 5
    }
}
