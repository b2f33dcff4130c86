using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Utilizadores
{
    /// <summary>
    /// Sibling links between users.
    /// </summary>
    public class UtilizadorFiliacaoIrmaoList : tblUtilizadorFiliacaoIrmaoList<UtilizadorFiliacaoIrmao>
    {
        public UtilizadorFiliacaoIrmaoList(Sige3Database db) : base(db) { }

        protected override UtilizadorFiliacaoIrmao CreateItem(Sige3Database database)
        {
            return new UtilizadorFiliacaoIrmao(database);
        }

        /// <summary>
        /// The sibling links the user is in (on either side).
        /// </summary>
        public static UtilizadorFiliacaoIrmaoList GetByUserID(long utilizadorID)
        {
            var l = new UtilizadorFiliacaoIrmaoList(Sige3AppBase.Database);
            l.SelectRowByUtilizador(utilizadorID);
            return l;
        }
    }
}
