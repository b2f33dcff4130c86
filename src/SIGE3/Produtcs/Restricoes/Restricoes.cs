/*
 * Maps a Produto's restriction settings, Active and Default, onto its ResticaoActiva and
 * RestricaoDefault fields. The product's exception rows come as a ProdutoRestricaoList, loaded
 * from the product's database on the first GetExcepcoes call.
 */
using QuabeLor.Business.Produtos.Restricoes;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Resticoes;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Sige3.Produtcs.Restricoes
{
    public class Restricoes : IProduto_RestricoesBase
    {
        ProdutoRestricaoList _list;

        internal Restricoes(Produto prod)
            : base(prod)
        {

        }

        Produto prod
        {
            get
            {
                // Narrows the base prod to Produto; the cast throws if the base holds another
                // type.
                return (Produto)base.prod;
            }
        }

        public override bool Active
        {
            get
            {
                return prod.ResticaoActiva;
            }
            set
            {
                prod.ResticaoActiva = value;
            }
        }
        public override RestricaoTipos Default
        {
            get
            {
                return prod.RestricaoDefault;
            }
            set
            {
                prod.RestricaoDefault = value;
            }
        }
        public override ItblProdutoRestricaoList GetExcepcoes()
        {
            InitList();
            return _list;
        }

        void InitList()
        {
            // The list loads once per instance: later calls return the same list, so rows added to
            // the database afterwards appear only in a new Restricoes.
            if (_list != null)
                return;

            _list = new ProdutoRestricaoList(prod.Database);
            _list.SelectByProduto(prod);
        }
    }
}
