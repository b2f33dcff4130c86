namespace QuabeLor.Business.Produtos.Refeicoes
{
    /// <summary>
    /// The PeriodoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum PeriodoTipos
    {
        Almoco = 0,
        Lanche = 1,
        Jantar = 2,
        PequenoAlmoco = 3,
        Outro = 4
    }
}
