using System;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Refeicoes
{
    /// <summary>
    /// Lunch shifts of the classes.
    /// </summary>
    public class AgendaTurnoList : tblAgendaTurnoList<AgendaTurno>
    {
        public AgendaTurnoList(Sige3Database db)
            : base(db)
        {
        }

        protected override AgendaTurno CreateItem(Sige3Database database)
        {
            return new AgendaTurno(database);
        }

        /// <summary>
        /// The shift that applies to the user on that day for a lunch break of tempoAlmoco
        /// minutes: one of the user's classes first, else a general one (AtrasoGeral); null when
        /// none is flagged for that weekday.
        /// </summary>
        public static AgendaTurno GetByTempoAlmoco(int tempoAlmoco, DateTime data, Utilizador ut)
        {
            AgendaTurnoList l = new AgendaTurnoList(ut != null ? ut.Database : Sige3AppBase.Database);
            l.SelectRowByTempoAlmoco(tempoAlmoco);
            AgendaTurno geral = null;
            for (int i = 0; i < l.Count; i++)
            {
                if (!l[i].IsDia(data)) continue;
                if (ut != null)
                    for (int t = 0; t < ut.Turmas.Count; t++)
                        if (ut.Turmas[t].ID == l[i].refTurma) return l[i];
                if (geral == null && l[i].AtrasoGeral) geral = l[i];
            }
            return geral;
        }
    }
}
