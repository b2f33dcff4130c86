/*
 * Pairs a product with an access list for IProdutoParquePos. The business object is created on the
 * first GetBusiness call and reused after that. The list is exposed as it was given, and the
 * description adds the product's paid month and year.
 */
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Pos;
using QuabeLor.Sige3.Pos;

namespace QuabeLor.Sige3.Pos
{
    public class ProdutoParquePos : IProdutoParquePos
    {
        private ProdutoParquePosBusinessBase _business;
        private QuabeLor.Business.Produtos.Produto _produto;
        private AcessoParqueList _lista;

        public ProdutoParquePos(QuabeLor.Business.Produtos.Produto produto, AcessoParqueList lista)
        {
            _produto = produto;
            _lista = lista;
        }
        public ProdutoParquePosBusinessBase GetBusiness()
        {
            // Created on first request and kept, so every caller shares the same business object.
            if (_business == null)
                _business = new ProdutoParquePosBusinessBase(this);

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

        public QuabeLor.Business.Interfaces.ItblAcessoParqueList AcessoParque 
        { 
            get { return _lista; }
        }

        internal string GetDescricao()
        {
            if (_produto != null)
            {
                // Builds the description, a space, MonthToStr of MesPosPago's month number, a
                // slash and its year; a null product gives an empty string instead.
                return _produto.Descricao + " " + QuabeLor.MioConv.MonthToStr(_produto.MesPosPago.Month) + "/" + _produto.MesPosPago.Year.ToString();
            }
            else return "";
        }
    }
}
