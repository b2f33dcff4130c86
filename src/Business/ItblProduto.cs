using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores.Contas;

namespace QuabeLor.Business
{
    /// <summary>
    /// What sales, meals and prices need of a product (Produto).
    /// </summary>
    public interface ItblProduto
    {
        long ID { get; }
        string Descricao { get; }
        string DisplayName { get; }
        ProdutoTipos Tipo { get; }
        long refFamilia { get; }
        bool LimiteDiario { get; }
        decimal PrecoBase { get; }
        decimal PrecoBaseComIva { get; }
        decimal PrecoMedioCusto { get; }
        decimal Custo { get; }

        ProdutoBusinessBase GetBusiness();

        /// <summary>
        /// The price for an escalão (the base price when it has none).
        /// </summary>
        decimal GetPrecoByEscalao(ItblEscaloes esc);

        decimal GetCustoSuplemento(ItblUtilizador ut);

        /// <summary>
        /// True when the product may be paid from an account of that type.
        /// </summary>
        bool GetPlanoAtivo(ContaTipos contaTipo);
    }
}
