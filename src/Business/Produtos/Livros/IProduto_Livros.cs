using QuabeLor.Business.Produtos.PlanoProfiles;

namespace QuabeLor.Business.Produtos.Livros
{
    /// <summary>
    /// A product sold as a school book: whether it is one, its price and its accounting profile.
    /// </summary>
    public interface IProduto_Livros
    {
        bool Active { get; set; }
        decimal Preco { get; set; }
        PlanoProfile PlanoProfile { get; set; }
    }
}
