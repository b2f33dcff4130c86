using QuabeLor.Data.Sige3;
using QuabeLor.Business.Escaloes;

namespace QuabeLor.Business.Produtos.Escaloes
{
    public class ProdutoEscalaoList : tblProdutoEscalaoList<ProdutoEscalao>, ItblProdutoEscalaoList
    {
        public ProdutoEscalaoList(Sige3Database db) : base(db) { }

        protected override ProdutoEscalao CreateItem(Sige3Database database)
        {
            return new ProdutoEscalao(database);
        }

        /// <summary>
        /// The prices of the product in every escalão.
        /// </summary>
        public void SelectByProduto(Produto produto)
        {
            Clear();
            if (produto == null) return;
            SelectByrefProduto(produto.ID);
        }

        /// <summary>
        /// The prices of every product in the escalão.
        /// </summary>
        public void SelectByEscalao(dbEscalao escalao)
        {
            Clear();
            if (escalao == null) return;
            SelectByrefEscalao(escalao.ID);
        }
    }
}
