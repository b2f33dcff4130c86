namespace QuabeLor.Business.Autocarros.Data
{
    /// <summary>
    /// A bus pass or ticket as the bus rules see it: a product, identified by its product ID.
    /// </summary>
    public interface ItblBusPasse
    {
        long ProdutoID { get; }
    }
}
