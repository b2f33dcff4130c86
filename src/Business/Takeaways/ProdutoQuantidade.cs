using QuabeLor.Business.Produtos;

namespace QuabeLor.Business.Takeaways
{
    /// <summary>
    /// One product of a take-away order with its quantity and total weight.
    /// </summary>
    public class ProdutoQuantidade
    {
        public Produto Produto { get; set; }

        public long ProdutoID { get; set; }

        public double Quantidade { get; set; }

        /// <summary>
        /// Weight of the whole quantity, counted against the order's weight limit.
        /// </summary>
        public int Peso { get; set; }
    }
}
