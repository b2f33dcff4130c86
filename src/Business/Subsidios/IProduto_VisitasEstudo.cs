using QuabeLor.Business.Produtos.PlanoProfiles;

namespace QuabeLor.Business.Subsidios
{
    /// <summary>
    /// A product sold as a study visit: whether it is one, its price and its accounting profile.
    /// </summary>
    public interface IProduto_VisitasEstudo
    {
        bool Active { get; set; }
        decimal Preco { get; set; }
        long refPlanoProfile { get; set; }
        PlanoProfile PlanoProfile { get; }
    }
}
