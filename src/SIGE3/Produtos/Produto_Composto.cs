/*
 * Exposes a product's composite data: IsComposto is read and written straight on the Produto.
 * GetComponentes and GetComposicao each load a ProdutoCompostoList from the product's database on
 * their first call and cache it in a separate field. GetComponentes fills its list with
 * SelectByComposto and GetComposicao with SelectByComponente, both passing this product.
 */
using QuabeLor.Business.Produtos.Compostos;
using QuabeLor.Business.Produtos;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Business.Compostos;

namespace QuabeLor.Sige3.Produtos
{
    /// <summary>
    /// Esta classe Representa o campo composto de um produto
    /// </summary>
    public class Produto_Composto : IProduto_CompostoBase
    {
        ProdutoCompostoList _componentes;
        ProdutoCompostoList _compostos;
        internal Produto_Composto(Produto parent)
            : base(parent)
        {
        }

        private Produto _parent
        {
            get
            {
                return (Produto)base._parent;
            }
        }

        public override bool IsComposto
        {
            get
            {
                return _parent.IsComposto;
            }
            set
            {
                _parent.IsComposto = value;
            }
        }

        public ProdutoCompostoList Componentes
        {
            get
            {
                // The cast cannot fail because GetComponentes returns the ProdutoCompostoList held
                // in _componentes.
                return (ProdutoCompostoList)GetComponentes();
            }
        }

        public override ItblProdutoCompostoList GetComponentes()
        {
            // Both caches last as long as this instance. Setting IsComposto does not clear them,
            // so getting fresh rows requires a new Produto_Composto.
            if (_componentes != null)
                return _componentes;

            _componentes = new ProdutoCompostoList(_parent.Database);
            _componentes.SelectByComposto(_parent);

            return _componentes;
        }

        public override ItblProdutoCompostoList GetComposicao()
        {
            if (_compostos != null)
                return _compostos;

            _compostos = new ProdutoCompostoList(_parent.Database);
            _compostos.SelectByComponente(_parent);

            return _compostos;
        }
    }
}
