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
        /// Records that the user has the process number now: the number's row is given to the
        /// user, or written when the number has none.
        /// </summary>
        public static void InsertOrUpdate(long utilizadorID, long processo)
        {
            var h = GetByProcesso(processo) ?? new UtilizadorHistoricoProcesso(Sige3AppBase.Database);
            if (h.ID != 0 && h.refUtilizador == utilizadorID) return;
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
