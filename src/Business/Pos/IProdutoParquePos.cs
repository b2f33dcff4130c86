using QuabeLor.Business.Interfaces;

namespace QuabeLor.Business.Pos
{
    /// <summary>
    /// A pay-on-exit parking sale at the POS: the parking product and the unpaid stays it pays.
    /// </summary>
    public interface IProdutoParquePos
    {
        ItblProduto Produto { get; }
        ItblAcessoParqueList AcessoParque { get; }
    }
}
