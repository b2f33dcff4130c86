namespace QuabeLor.Business.Produtos.Resticoes
{
    /// <summary>
    /// The restriction exceptions of a product.
    /// </summary>
    public interface ItblProdutoRestricaoList
    {
    }
}
