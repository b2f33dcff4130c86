/*
 * Typed list of user-to-schedule links. It offers lookups by ID and queries by user, terminal and
 * time profile. RefreshTerminal removes a terminal's links whose schedule cannot be loaded or now
 * belongs to another terminal. These queries use the application-wide database.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Biometria
{
    public class BScheduleUserList : BioScheduleUserList<BScheduleUser>
    {
        public BScheduleUserList(Sige3Database db) : base(db)
        {
        }

        protected override BScheduleUser CreateItem(Sige3Database database)
        {
            return new BScheduleUser(database);
        }

        /// <summary>
        /// Linear scan that returns the first position with this ID, or -1.
        /// </summary>
        public int IndexOfID(long ID)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].ID == ID)
                    return i;
            return -1;
        }

        /// <summary>
        /// Matches by ID rather than by reference; a null item gives -1.
        /// </summary>
        public int IndexOf(BScheduleUser item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        /// <summary>Every link of the user, terminal and time profile, deleted ones included.</summary>
        public static BScheduleUserList GetByUtilizadorHorarioIncludingDeleteds(long utilizadorID, long terminalID, long perfilHorarioID)
        {
            // Unlike the other queries here, this one also returns rows marked deleted.
            BScheduleUserList list = new BScheduleUserList(Sige3AppBase.Database);
            list.SelectByUtilizadorTerminalHorarioIncludingDeleteds(utilizadorID, terminalID, perfilHorarioID);
            return list;
        }

        public static BScheduleUserList SelectByUserTerminal(long utilizadorID, long terminalID)
        {
            // The query runs on Sige3AppBase.Database, not on a caller-supplied database.
            BScheduleUserList list = new BScheduleUserList(Sige3AppBase.Database);
            list.SelectRowByUserTerminal(utilizadorID, terminalID);
            return list;
        }

        /// <summary>
        /// Deletes the terminal's user links whose schedule is gone (deleted, or no longer on
        /// this terminal).
        /// </summary>
        public static void RefreshTerminal(long terminalID)
        {
            // Links are chosen by their own terminal ID; the schedule's terminal is checked per
            // link below.
            BScheduleUserList list = new BScheduleUserList(Sige3AppBase.Database);
            list.SelectRowByTerminal(terminalID);
            foreach (BScheduleUser link in list)
            {
                // One schedule lookup runs per link. A link is deleted when GetByID returns null
                // or when the schedule's terminal differs from the link's terminal.
                BSchedule schedule = BSchedule.GetByID(Sige3AppBase.Database, link.refSchedule);
                if (schedule == null || schedule.refBioTerminal != terminalID)
                    link.Delete();
            }
        }
    }
}
