namespace QuabeLor.Business.Pos
{
    /// <summary>
    /// A sale in progress (a POS session) as the sale checks of products, meals and their rules
    /// receive it.
    /// </summary>
    public interface ISellSession
    {
        /// <summary>
        /// Units of the product already in the sale.
        /// </summary>
        double GetQuant(QuabeLor.Business.Interfaces.ItblProdutoBase produto);
    }
}
