namespace QuabeLor.Business.Produtos.Desconto
{
    /// <summary>
    /// The ProdutoDescontoTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use (EnumT's switch order where it lists them).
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
