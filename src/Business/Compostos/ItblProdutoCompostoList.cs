namespace QuabeLor.Business.Compostos
{
    /// <summary>
    /// The component rows of a composite product.
    /// </summary>
    public interface ItblProdutoCompostoList
    {
    }
}
