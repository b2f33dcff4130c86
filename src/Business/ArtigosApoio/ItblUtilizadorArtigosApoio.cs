using QuabeLor.Business.Produtos;

namespace QuabeLor.Business.ArtigosApoio
{
    /// <summary>
    /// A user's support article (an allowance of a product), as the meal price reads it.
    /// </summary>
    public interface ItblUtilizadorArtigosApoio
    {
        /// <summary>
        /// True when the product's own price applies rather than the article's.
        /// </summary>
        bool UsaPrecoDoProduto { get; }

        /// <summary>
        /// The article's own price (VAT included).
        /// </summary>
        PrecoProduto Preco { get; }
    }
}
