using System.Collections.Generic;
using QuabeLor.Business.Autocarros;
using QuabeLor.Business.Interfaces;
using QuabeLor.Business.Refeicoes;

namespace QuabeLor.Business.Pos
{
    /// <summary>
    /// Base of the lines of a POS session: makes each kind of line (product, meal, bus, parking)
    /// bound to the session, and says how many units of a product the lines hold.
    /// </summary>
    public abstract class IPosSessionLines<TSession, TLines, TLine> : List<TLine>
        where TSession : IPosSession<TSession, TLines, TLine>
        where TLines : IPosSessionLines<TSession, TLines, TLine>, new()
        where TLine : IPosSessionLine<TSession, TLines, TLine>, new()
    {
        protected internal TSession _session;

        /// <summary>
        /// Units of the product in the lines.
        /// </summary>
        public virtual double GetQuant(ItblProdutoBase produto)
        {
            double r = 0;
            foreach (TLine l in this)
                if (l.IsTheSameProduto(produto)) r += l.Quant;
            return r;
        }

        /// <summary>
        /// Units of the meal (same day, period, canteens and product) in the lines.
        /// </summary>
        public double GetQuant(IProdutoRefeicao refeicao)
        {
            double r = 0;
            foreach (TLine l in this)
                if (l.Refeicao != null && refeicao != null && refeicao.IsTheSame(l.Refeicao)) r += l.Quant;
            return r;
        }

        private TLine NewLine()
        {
            TLine l = new TLine();
            l._session = _session;
            return l;
        }

        protected TLine NewProduct(ItblProdutoBase produto)
        {
            TLine l = NewLine();
            l._produto = produto;
            return l;
        }

        protected TLine NewRefeicao(IProdutoRefeicao refeicao)
        {
            TLine l = NewLine();
            l._refeicao = refeicao;
            return l;
        }

        protected TLine NewBus(IProdutoBus bus)
        {
            TLine l = NewLine();
            l._bus = bus;
            return l;
        }

        protected TLine NewParquePos(IProdutoParquePos parque)
        {
            TLine l = NewLine();
            l._parquePos = parque;
            return l;
        }

        protected TLine NewParquePre(IProdutoParquePre parque)
        {
            TLine l = NewLine();
            l._parquePre = parque;
            return l;
        }
    }
}
