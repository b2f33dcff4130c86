namespace QuabeLor.Business
{
    /// <summary>
    /// The prices of a product per escalão.
    /// </summary>
    public interface ItblProdutoEscalaoList
    {
    }
}
