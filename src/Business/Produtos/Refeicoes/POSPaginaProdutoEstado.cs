namespace QuabeLor.Business.Produtos.Refeicoes
{
    /// <summary>
    /// The POSPaginaProdutoEstado values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum POSPaginaProdutoEstado
    {
        Ok = 0,
        Indisponivel_Para_User = 1,
        Bloqueado = 2
    }
}
