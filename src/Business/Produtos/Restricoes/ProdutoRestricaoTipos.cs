namespace QuabeLor.Business.Produtos.Restricoes
{
    /// <summary>
    /// The ProdutoRestricaoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum ProdutoRestricaoTipos
    {
        Utilizador = 0,
        Grupo = 1,
        Escalão = 2,
        Ciclo = 3,
        Comparticipado = 4,
        Ano = 5,
        Armazem = 6,
        Turma = 7,
        Classe = 8
    }
}
