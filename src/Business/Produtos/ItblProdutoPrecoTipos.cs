namespace QuabeLor.Business.Produtos
{
    /// <summary>
    /// A price a meal can be sold at (a class or price-table category): the price with VAT and,
    /// when the fine is active, the price with the fine.
    /// </summary>
    public interface ItblProdutoPrecoTipos
    {
        decimal PrecoComIva { get; }
        bool MultaActiva { get; }
        decimal MultaPreco { get; }
    }
}
