/*
 * Typed list of BioScheduleUser rows with five queries. Each is one LoadFromSP call that names a
 * BioScheduleUser_clist_ procedure and passes the method arguments in the order written.
 */
using System;
using QuabeLor;

namespace QuabeLor.Data.Sige3
{
    [System.Serializable()]
    public abstract class BioScheduleUserList<T> : DBEntityListBase<T, Sige3Database> where T : BioScheduleUser
    {

        public BioScheduleUserList(Sige3Database Database)
            : base(Database)
        { }

        /// <summary>
        /// This is the only query here taking a refPerfilHorario argument; the three IDs go to the
        /// procedure as refUtilizador, refTerminal, refPerfilHorario.
        /// </summary>
        public void SelectByUtilizadorTerminalHorarioIncludingDeleteds(long refUtilizador, long refTerminal, long refPerfilHorario)
        {
            LoadFromSP("BioScheduleUser_clist_SelectByUtilizadorTerminalHorarioIncludingDeleteds", refUtilizador, refTerminal, refPerfilHorario);    
        }

        public void SelectRowBySchedule(long ID)
        {
            LoadFromSP("BioScheduleUser_clist_SelectRowBySchedule", ID);    
        }

        public void SelectRowByTerminal(long TerminalID)
        {
            LoadFromSP("BioScheduleUser_clist_SelectRowByTerminal", TerminalID);    
        }

        /// <summary>
        /// The terminal ID comes first here, while BioScheduleList.SelectRowByDateTerminal puts its
        /// date before the terminal ID.
        /// </summary>
        public void SelectRowByTerminalUpdate(long terminalid, DateTime data, DateTime datalimite)
        {
            LoadFromSP("BioScheduleUser_clist_SelectRowByTerminalUpdate", terminalid, data, datalimite);    
        }

        public void SelectRowByUserTerminal(long utilizadorid, long terminalid)
        {
            LoadFromSP("BioScheduleUser_clist_SelectRowByUserTerminal", utilizadorid, terminalid);    
        }

    }
}
