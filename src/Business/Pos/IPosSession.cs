using System;
using QuabeLor.Business.Interfaces;

namespace QuabeLor.Business.Pos
{
    /// <summary>
    /// Base of a POS sale session: the account being charged, the user class the prices are for,
    /// the session's local date and its lines (created with the session).
    /// </summary>
    public abstract class IPosSession<TSession, TLines, TLine> : ISellSession
        where TSession : IPosSession<TSession, TLines, TLine>
        where TLines : IPosSessionLines<TSession, TLines, TLine>, new()
        where TLine : IPosSessionLine<TSession, TLines, TLine>, new()
    {
        protected TLines list;
        protected internal ItblUtilizadorConta _conta;

        protected IPosSession()
        {
            list = new TLines();
            list._session = (TSession)this;
        }

        /// <summary>
        /// The date the session sells for (meal fines and deadlines are counted from it).
        /// </summary>
        public DateTime DataLocal { get; set; }

        /// <summary>
        /// The user class the session's prices are for (none: the user's own prices).
        /// </summary>
        public abstract ItblUtilizadorClasse GetUtilizadorClasse();

        /// <summary>
        /// Units of the product already in the session's lines.
        /// </summary>
        public double GetQuant(ItblProdutoBase produto)
        {
            return list.GetQuant(produto);
        }
    }
}
