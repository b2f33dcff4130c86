namespace QuabeLor.Business.Produtos.Categorias
{
    /// <summary>
    /// The ProdutoPrecoCategoriaTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use (EnumT's switch order where it lists them).
    /// </remarks>
    public enum ProdutoPrecoCategoriaTipos
    {
        Utilizador = 0,
        Tabela_preco = 1,
        UtilizadorClasseID = 2
    }
}
