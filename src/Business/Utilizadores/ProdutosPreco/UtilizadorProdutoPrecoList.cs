/*
 * Typed list of UtilizadorProdutoPreco rows; CreateItem is the factory override that makes each
 * item on the database passed in.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Utilizadores.ProdutosPreco
{
    public class UtilizadorProdutoPrecoList : tblUtilizadorProdutoPrecoList<UtilizadorProdutoPreco>
    {
        public UtilizadorProdutoPrecoList(Sige3Database db) : base(db) { }

        protected override UtilizadorProdutoPreco CreateItem(Sige3Database database)
        {
            return new UtilizadorProdutoPreco(database);
        }
    }
}
