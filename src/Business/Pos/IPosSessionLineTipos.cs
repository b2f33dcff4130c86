namespace QuabeLor.Business.Pos
{
    /// <summary>
    /// The IPosSessionLineTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int.
    /// The upper-case names are the same line kinds under their other spelling: PosSessionProdutc
    /// sets Produtos, Refeicoes, Autocarros, ParquePOS and ParquePR where the other callers test
    /// PRODUTO, PRODREFEICAO, BUS, PARQUEPOS and PARQUEPRE.
    /// </remarks>
    public enum IPosSessionLineTipos
    {
        Produtos = 0,
        Refeicoes = 1,
        Autocarros = 2,
        ParquePOS = 3,
        ParquePR = 4,
        PRODREFEICAO = Refeicoes,
        PRODUTO = Produtos,
        BUS = Autocarros,
        PARQUEPOS = ParquePOS,
        PARQUEPRE = ParquePR
    }
}
