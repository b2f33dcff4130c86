using System;
using QuabeLor.Business.Interfaces;
using QuabeLor.Business.Utilizadores;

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
        private UtilizadorClasse _utilizadorClasse;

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
        /// The user class the prices are for: the one chosen for the session, else the class of
        /// the account's user.
        /// </summary>
        public UtilizadorClasse UtilizadorClasse
        {
            get
            {
                if (_utilizadorClasse != null) return _utilizadorClasse;
                QuabeLor.Business.Utilizadores.Contas.UtilizadorConta c = _conta as QuabeLor.Business.Utilizadores.Contas.UtilizadorConta;
                return c == null || c.Utilizador == null ? null : c.Utilizador.UtilizadorClasse;
            }
            set { _utilizadorClasse = value; }
        }

        /// <summary>
        /// Units of the product already in the session's lines.
        /// </summary>
        public double GetQuant(ItblProdutoBase produto)
        {
            return list.GetQuant(produto);
        }
    }
}
