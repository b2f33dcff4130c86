namespace QuabeLor.Business
{
    /// <summary>
    /// A price escalão (dbEscalao).
    /// </summary>
    public interface ItblEscaloes
    {
        long ID { get; }

        /// <summary>
        /// The escalão's price row of the product, or null.
        /// </summary>
        ItblProdutoEscalao GetByProduto(ItblProduto produto);
    }
}
