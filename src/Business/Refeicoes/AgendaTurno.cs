using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Refeicoes
{
    /// <summary>
    /// Lunch shift of a class (refTurma): for a lunch break of TempoAlmoco minutes, on the
    /// weekdays flagged, a meal may be taken from TempoDelay minutes after the break starts.
    /// AtrasoGeral rows hold for every class.
    /// </summary>
    public class AgendaTurno : tblAgendaTurno
    {
        public AgendaTurno(Sige3Database db)
            : base(db)
        {
        }

        /// <summary>
        /// True when the weekday of <paramref name="data"/> is flagged.
        /// </summary>
        public bool IsDia(DateTime data)
        {
            switch (data.DayOfWeek)
            {
                case DayOfWeek.Monday: return Seg;
                case DayOfWeek.Tuesday: return Ter;
                case DayOfWeek.Wednesday: return Qua;
                case DayOfWeek.Thursday: return Qui;
                case DayOfWeek.Friday: return Sex;
                case DayOfWeek.Saturday: return Sab;
                default: return Dom;
            }
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new AgendaTurnoList(this.Database);
        }
    }
}
