using QuabeLor.Business;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.ProdutosPreco;

namespace QuabeLor.Sige3.Utilizadores.Produtos
{
    /// <summary>
    /// A user's own product prices, read from tblUtilizadorProdutoPreco.
    /// </summary>
    public class UtilizadorProdutoPrecoBusiness : UtilizadorProdutoPrecoBusinessBase
    {
        public UtilizadorProdutoPrecoBusiness(Utilizador parent) : base(parent) { }

        private Utilizador Utilizador
        {
            get { return (Utilizador)_parent; }
        }

        /// <summary>
        /// The user's price row of the product, read again at each call; null when there is none.
        /// The fine counts only when ismulta and the row has one.
        /// </summary>
        public override PrecoRefeicao GetPrecoRefeicao(ItblProduto produto, bool ismulta)
        {
            if (produto == null) return null;
            var l = new UtilizadorProdutoPrecoList(Utilizador.Database);
            l.SelectRowByUtilizador(Utilizador.ID);
            var p = l.Find(x => x.refProduto == produto.ID);
            if (p == null) return null;
            bool multa = ismulta && p.MultaActiva;
            return new PrecoRefeicao(p.Preco, multa, multa ? p.Multa : 0);
        }
    }
}
