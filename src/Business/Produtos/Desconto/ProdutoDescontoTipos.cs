namespace QuabeLor.Business.Produtos.Desconto
{
    /// <summary>
    /// The ProdutoDescontoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum ProdutoDescontoTipos
    {
        Utilizador = 0,
        Grupo = 1,
        Escalão = 2,
        Ciclo = 3,
        Ano = 4,
        Turma = 5,
        Classe = 6
    }
}
