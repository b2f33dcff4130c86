using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Produtos.Escaloes
{
    /// <summary>
    /// The price of a product in one escalão.
    /// </summary>
    public class ProdutoEscalao : tblProdutoEscalao, ItblProdutoEscalao
    {
        public ProdutoEscalao(Sige3Database db) : base(db) { }

        public override IDBEntityListBase GetListInstance()
        {
            return new ProdutoEscalaoList(Database);
        }
    }
}
