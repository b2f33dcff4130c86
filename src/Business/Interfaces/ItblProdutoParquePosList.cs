namespace QuabeLor.Business.Interfaces
{
    /// <summary>
    /// The pay-on-exit parking prices of a product.
    /// </summary>
    public interface ItblProdutoParquePosList
    {
    }
}
