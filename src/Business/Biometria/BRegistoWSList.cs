using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Biometria
{
    /// <summary>
    /// Registration requests for terminals, loaded per terminal and type while unprocessed.
    /// </summary>
    public class BRegistoWSList : QuabeLor.Data.Sige3.BioRegistoWSList<BRegistoWS>
    {
        public BRegistoWSList(Sige3Database db) : base(db)
        {
        }

        protected override BRegistoWS CreateItem(Sige3Database database)
        {
            return new BRegistoWS(database);
        }

        public static BRegistoWSList GetAll()
        {
            BRegistoWSList list = new BRegistoWSList(Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }

        /// <summary>
        /// Removes every user from the terminal's schedules of the type of these requests, so the
        /// requests that follow replace the terminal's users instead of adding to them. An empty
        /// list does nothing.
        /// </summary>
        public void clearUtilizadores(long terminalid)
        {
            if (Count == 0) return;
            BScheduleList schedules = new BScheduleList(Database);
            schedules.SelectRowByTerminalTipo(terminalid, this[0].Tipo);
            for (int i = 0; i < schedules.Count; i++)
                Database.PropertiesProvider.ClearAllScheduleUser(schedules[i].ID, terminalid);
        }

        /// <summary>
        /// Marks every request of the list as processed now and saves it.
        /// </summary>
        public void SetProcessados()
        {
            for (int i = 0; i < Count; i++)
            {
                this[i].Processado = true;
                this[i].DataProcessamento = Sige3AppBase.Now;
                this[i].Update();
            }
        }
    }
}
