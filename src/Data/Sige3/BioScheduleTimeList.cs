/*
 * Typed list of BioScheduleTime rows loaded through LoadFromSP. SelectRowBySchedule loads by a
 * schedule ID and SelectRowByTerminal by a terminal ID, each passing its one argument to its own
 * procedure.
 */
using System;
using QuabeLor;

namespace QuabeLor.Data.Sige3
{
    [System.Serializable()]
    public abstract class BioScheduleTimeList<T> : DBEntityListBase<T, Sige3Database> where T : BioScheduleTime
    {

        public BioScheduleTimeList(Sige3Database Database)
            : base(Database)
        { }

        public void SelectRowBySchedule(long ID)
        {
            LoadFromSP("BioScheduleTime_clist_SelectRowBySchedule", ID);    
        }

        public void SelectRowByTerminal(long refBioTerminal)
        {
            LoadFromSP("BioScheduleTime_clist_SelectRowByTerminal", refBioTerminal);    
        }

    }
}
