/*
 * Entity and list wrappers for the canteen agenda table; the list's CreateItem override makes each
 * row it builds a RefeitorioAgenda bound to the list's database.
 */
using System.Diagnostics;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Refeicoes;

namespace QuabeLor.Business.Agenda
{
    [DebuggerDisplay("{RefeitorioID} - {RefeitorioID}")]
    public class RefeitorioAgenda : tblRefeitorioAgenda
    {

        #region Constructors
        public RefeitorioAgenda(Sige3Database db) : base(db)
        {
        }
        #endregion

    }

    public class RefeitorioAgendaList : tblRefeitorioAgendaList<RefeitorioAgenda>
    {
        #region Constructors
        public RefeitorioAgendaList(Sige3Database db) : base(db)
        {
        }

        protected override RefeitorioAgenda CreateItem(Sige3Database database)
        {
            return new RefeitorioAgenda(database);
        }
        #endregion

    }
}
