namespace QuabeLor.Business
{
    /// <summary>
    /// The price of a product in one escalão.
    /// </summary>
    public interface ItblProdutoEscalao
    {
        decimal Preco { get; }
        bool MultaActiva { get; }
        decimal MultaPreco { get; }
    }
}
