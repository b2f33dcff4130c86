/*
 * Wraps a product for IProdutoParquePre. The business object is created on the first GetBusiness
 * call and reused after that, and the product is exposed both through the interface property and
 * as its concrete type.
 */
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Pos;
using QuabeLor.Sige3.Pos;

namespace QuabeLor.Sige3.Pos
{
    public class ProdParquePre : IProdutoParquePre
    {
        private ProdutoParquePreBusinessBase _business;
        private QuabeLor.Business.Produtos.Produto _produto;

        public ProdParquePre(QuabeLor.Business.Produtos.Produto produto)
        {
            _produto = produto;
        }
        public ProdutoParquePreBusinessBase GetBusiness()
        {
            // Created on first request and kept, so every caller shares the same business object.
            if (_business == null)
                _business = new ProdutoParquePreBusinessBase(this);

            return _business;
        }

        public QuabeLor.Business.ItblProduto Produto
        {
            get { return _produto; }
        }

        public QuabeLor.Business.Produtos.Produto GetProduto()
        {
            return _produto;
        }

        internal string GetDescricao()
        {
            // A null product gives an empty description instead of an exception.
            if (_produto != null)
            {
                return _produto.Descricao;
            }
            else return "";
        }

        
    }
}
