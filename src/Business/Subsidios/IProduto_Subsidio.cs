using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.PlanoProfiles;

namespace QuabeLor.Business.Subsidios
{
    /// <summary>
    /// A product's subsidy settings: whether it is subsidised, in full or not, the subsidised
    /// price and the accounting profile the subsidy is posted with.
    /// </summary>
    public interface IProduto_Subsidio
    {
        bool Active { get; set; }
        ProdutoSubsidioTipos NaTotalidade { get; set; }
        decimal Preco { get; set; }
        long refPlanoProfile { get; set; }
        PlanoProfile PlanoProfile { get; }
    }
}
