namespace QuabeLor.Business.Produtos.Categorias
{
    /// <summary>
    /// The ProdutoPrecoCategoriaTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum ProdutoPrecoCategoriaTipos
    {
        Utilizador = 0,
        Tabela_preco = 1,
        UtilizadorClasseID = 2
    }
}
