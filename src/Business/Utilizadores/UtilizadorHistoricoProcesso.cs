using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Types;

namespace QuabeLor.Business.Utilizadores
{
    /// <summary>
    /// A process number a user has had, so that a terminal that still knows a user by an old
    /// number finds the user.
    /// </summary>
    public class UtilizadorHistoricoProcesso : tblUtilizadorHistoricoProcesso
    {
        public UtilizadorHistoricoProcesso(Sige3Database db) : base(db) { }

        /// <summary>
        /// The latest row of that process number, or null.
        /// </summary>
        public static UtilizadorHistoricoProcesso GetByProcesso(long processo)
        {
            var l = new UtilizadorHistoricoProcessoList(Sige3AppBase.Database);
            l.SelectRowByProcesso(processo);
            return l.OrderByDescending(p => p.Data).FirstOrDefault();
        }

        /// <summary>
        /// Records that the user has the process number now: nothing changes when the number's
        /// latest row is already the user's; otherwise the user's row of that number is dated now,
        /// or written when the user has none.
        /// </summary>
        public static void InsertOrUpdate(long utilizadorID, long processo)
        {
            var l = new UtilizadorHistoricoProcessoList(Sige3AppBase.Database);
            l.SelectRowByProcesso(processo);
            var ultimo = l.OrderByDescending(p => p.Data).FirstOrDefault();
            if (ultimo != null && ultimo.refUtilizador == utilizadorID) return;
            var h = l.Find(p => p.refUtilizador == utilizadorID) ?? new UtilizadorHistoricoProcesso(Sige3AppBase.Database);
            h.Processo = processo;
            h.refUtilizador = utilizadorID;
            h.Data = MioTime.Now;
            h.UpdateOrInsert();
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new UtilizadorHistoricoProcessoList(Database);
        }
    }
}
