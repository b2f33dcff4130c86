using QuabeLor.Business.Produtos;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Bonificacoes
{
    /// <summary>
    /// A discount on a product bought with bonus points: how many points and what discount (%).
    /// </summary>
    public class BonificacaoDesconto : tblBonificacaoDesconto
    {
        public BonificacaoDesconto(Sige3Database db)
            : base(db)
        {
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new BonificacaoDescontoList(Database);
        }

        private Produto _produto;

        public Produto Produto
        {
            get
            {
                if (_produto == null) _produto = Produto.Select(Database, refProduto);
                return _produto;
            }
        }
    }
}
