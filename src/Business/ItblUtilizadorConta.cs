using QuabeLor.Business.Utilizadores.Contas;
using QuabeLor.Business.Utilizadores.ProdutosPreco;

namespace QuabeLor.Business
{
    /// <summary>
    /// What documents and meals need of a user's account (UtilizadorConta).
    /// </summary>
    public interface ItblUtilizadorConta
    {
        long ID { get; }
        ContaTipos Tipo { get; }
        UtilizadorContaBusinessBase GetBusiness();
        ItblUtilizador GetUtilizador();
        ItblPlano GetPlano();

        /// <summary>
        /// The prices the account's user has of their own.
        /// </summary>
        UtilizadorProdutoPrecoBusinessBase GetUtilizadorProdutoPrecoBusiness();
    }
}
