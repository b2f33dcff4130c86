using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Utilizadores.ProdutosPreco
{
    /// <summary>
    /// A user's own price of a product, with the late fine (Multa) when MultaActiva.
    /// </summary>
    public class UtilizadorProdutoPreco : tblUtilizadorProdutoPreco
    {
        public UtilizadorProdutoPreco(Sige3Database db) : base(db) { }
    }
}
