namespace QuabeLor.Business.Compostos
{
    /// <summary>
    /// A product that can be made of other products.
    /// </summary>
    public interface IProduto_WithComposto
    {
        IProduto_CompostoBase GetComposto();
    }
}
