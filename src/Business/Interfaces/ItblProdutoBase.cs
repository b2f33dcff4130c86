using QuabeLor.Business.Produtos;

namespace QuabeLor.Business.Interfaces
{
    /// <summary>
    /// A sellable product as the shared sale logic sees it: its key, code and sale rules.
    /// </summary>
    public interface ItblProdutoBase
    {
        long ProdutoID { get; }
        string Codigo { get; }
        ProdutoBaseBusinessBase GetBusiness();
    }
}
