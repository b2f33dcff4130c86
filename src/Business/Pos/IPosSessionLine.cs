using System;
using QuabeLor.Business.Autocarros;
using QuabeLor.Business.Escaloes;
using QuabeLor.Business.Interfaces;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Contas;

namespace QuabeLor.Business.Pos
{
    /// <summary>
    /// Base of one line of a POS session: what it sells (a product, a meal, a bus pass or a
    /// parking item), how many, and its unit prices for the session's account and user class.
    /// The application's line says whether each kind can be bought.
    /// </summary>
    public abstract class IPosSessionLine<TSession, TLines, TLine>
        where TSession : IPosSession<TSession, TLines, TLine>
        where TLines : IPosSessionLines<TSession, TLines, TLine>, new()
        where TLine : IPosSessionLine<TSession, TLines, TLine>, new()
    {
        protected internal TSession _session;
        protected internal double _quant;
        protected internal ItblProdutoBase _produto;
        protected internal IProdutoRefeicao _refeicao;
        protected internal IProdutoBus _bus;
        protected internal IProdutoParquePos _parquePos;
        protected internal IProdutoParquePre _parquePre;

        public IPosSessionLineTipos Tipo { get; set; }

        public double Quant
        {
            get { return _quant; }
        }

        public void SetQuant(double quant)
        {
            _quant = quant;
        }

        public void DecQuant()
        {
            _quant = _quant - 1;
        }

        public IProdutoRefeicao Refeicao
        {
            get { return _refeicao; }
        }

        /// <summary>
        /// True when the line sells that product.
        /// </summary>
        public bool IsTheSameProduto(ItblProdutoBase produto)
        {
            return _produto != null && produto != null && _produto.ProdutoID == produto.ProdutoID;
        }

        private UtilizadorConta Conta
        {
            get { return _session == null ? null : _session._conta as UtilizadorConta; }
        }

        private Utilizador UtilizadorDaConta
        {
            get { return Conta == null ? null : Conta.Utilizador; }
        }

        /// <summary>
        /// Unit price of the product for the account's user and the user class.
        /// </summary>
        public PrecoProduto GetPrecoProduto(long classeid)
        {
            if (_produto == null) return PrecoProduto.Zero();
            return _produto.GetBusiness().GetPrecoProduto(Conta, UtilizadorDaConta, classeid);
        }

        /// <summary>
        /// Unit price of the meal: from the class category or the price table when given, with
        /// the fine when the meal's rule says it is late on the session's date.
        /// </summary>
        public PrecoRefeicao GetPrecoRefeicao(ItblProdutoPrecoTipos ppc, ItblProdutoPrecoTipos tp, long classeid)
        {
            if (_refeicao == null) return new PrecoRefeicao(0, false);
            bool multa = _refeicao.Regra != null && _refeicao.Regra.GetBusiness().IsMulta(_refeicao.Data, _session.DataLocal);
            return _refeicao.GetPrecoRefeicao(Conta, ppc, tp, classeid, multa);
        }

        /// <summary>
        /// Price of the bus pass or ticket: the pass product's price for the user's escalão.
        /// </summary>
        public PrecoBus GetPrecoBus()
        {
            if (_bus == null) return new PrecoBus(null);
            Produto passe = _bus.Passe as Produto;
            if (passe == null && _bus.PeriodoPasse != null)
                passe = ((BusPeriodoPasse)_bus.PeriodoPasse).Produto;
            if (passe == null) return new PrecoBus(null);
            return new PrecoBus(passe.GetPrecoProduto(UtilizadorDaConta == null ? null : UtilizadorDaConta.GetEscalaoProduto()));
        }

        /// <summary>
        /// Price of the unpaid parking stays of the pay-on-exit item.
        /// </summary>
        public PrecoProduto GetPrecoParquePos()
        {
            if (_parquePos == null || UtilizadorDaConta == null) return PrecoProduto.Zero();
            return UtilizadorDaConta.GetPrecoParqueProdutoPorPagar(_parquePos.Produto as Produto);
        }

        /// <summary>
        /// Unit price of the pay-before parking product.
        /// </summary>
        public PrecoProduto GetPrecoParquePre()
        {
            if (_parquePre == null) return PrecoProduto.Zero();
            Produto p = _parquePre.Produto as Produto;
            ItblUtilizadorClasse classe = _session.GetUtilizadorClasse();
            return p.GetPrecoProduto(Conta, UtilizadorDaConta, classe == null ? 0 : classe.ID);
        }

        /// <summary>
        /// The user's meal escalão on the meal's date.
        /// </summary>
        public ItblEscalaoRefeicao GetEscalaoRefeicao()
        {
            if (UtilizadorDaConta == null || _refeicao == null) return null;
            return UtilizadorDaConta.GetEscalaoRefeicao(_refeicao.Data);
        }

        public abstract ProdutoVendaResult CanBuyProduto(double quant);

        public abstract RefeicaoVendaResult CanBuyRefeicao(ItblRefeitorioList refeitorios, double quant);

        public abstract BusVendaResult CanBuyBus(double quant, DateTime data, bool testaprecedencia, bool testaperiodovenda);
    }
}
