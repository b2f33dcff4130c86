namespace QuabeLor.Business.Produtos.Resticoes
{
    /// <summary>
    /// A product that can have sale restrictions.
    /// </summary>
    public interface IProduto_WithRestricoes
    {
        IProduto_RestricoesBase GetRestricoes();
    }
}
