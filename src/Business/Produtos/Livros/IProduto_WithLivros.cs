namespace QuabeLor.Business.Produtos.Livros
{
    /// <summary>
    /// A product that can be a school book.
    /// </summary>
    public interface IProduto_WithLivros
    {
        IProduto_Livros GetLivros();
    }
}
