using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.WebServices.DataClasses.Local;

namespace QuabeLor.Business.Biometria
{
    public class BScheduleList : BioScheduleList<BSchedule>
    {
        public BScheduleList(Sige3Database db) : base(db)
        {
        }

        protected override BSchedule CreateItem(Sige3Database database)
        {
            return new BSchedule(database);
        }

        public int IndexOfID(long ID)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].ID == ID)
                    return i;
            return -1;
        }

        /// <summary>The terminal's schedules of a type (0 = access schedules).</summary>
        public static BScheduleList GetByTerminalTipo(long terminalID, int tipo = 0)
        {
            BScheduleList list = new BScheduleList(Sige3AppBase.Database);
            list.SelectRowByTerminalTipo(terminalID, tipo);
            return list;
        }

        /// <summary>The terminal's schedule for an access time profile, or null.</summary>
        public static BSchedule GetByPerfilHorario(Sige3Database db, long terminalID, long perfilHorarioID)
        {
            BScheduleList list = new BScheduleList(db);
            list.SelectRowByTerminalPerfilHorario(terminalID, perfilHorarioID);
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>The terminal's schedules changed after data and up to datalimite.</summary>
        public static BScheduleList SelectByDateTerminal(Sige3Database db, DateTime data, long terminalID, DateTime datalimite)
        {
            BScheduleList list = new BScheduleList(db);
            list.SelectRowByDateTerminal(data, terminalID, datalimite);
            return list;
        }

        /// <summary>Index of the schedule with exactly these windows, -1 when none.</summary>
        internal int CheckHorarios(List<UtilizadorRegisto> horarios)
        {
            return FindIndex(s => s.IgualA(horarios));
        }

        /// <summary>Saves every schedule with its windows and user links; stops at the first failure.</summary>
        public bool InsertAllChilds()
        {
            foreach (BSchedule s in this)
                if (!s.InsertAllChilds())
                    return false;
            return true;
        }
    }
}
