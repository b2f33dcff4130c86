/*
 * Typed list of BioSchedule rows offering four queries. Each is a single LoadFromSP call that
 * names a BioSchedule_clist_ procedure and forwards the method arguments in the order written.
 */
using System;
using QuabeLor;

namespace QuabeLor.Data.Sige3
{
    [System.Serializable()]
    public abstract class BioScheduleList<T> : DBEntityListBase<T, Sige3Database> where T : BioSchedule
    {

        public BioScheduleList(Sige3Database Database)
            : base(Database)
        { }


        /// <summary>
        /// Argument order is data, then TerminalID, then datalimite. By contrast,
        /// SelectRowByTerminalPerfilHorario and SelectRowByTerminalTipo lead with the terminal ID.
        /// </summary>
        public void SelectRowByDateTerminal(DateTime data, long TerminalID, DateTime datalimite)
        {
            LoadFromSP("BioSchedule_clist_SelectRowByDateTerminal", data, TerminalID, datalimite);
        }

        public void SelectRowByTerminalPerfilHorario(long terminalid, long perfilid)
        {
            LoadFromSP("BioSchedule_clist_SelectRowByTerminalPerfilHorario", terminalid, perfilid);
        }

        public void SelectRowByTerminalTipo(long terminalid, int tipo)
        {
            LoadFromSP("BioSchedule_clist_SelectRowByTerminalTipo", terminalid, tipo);
        }

        public void SelectRowByUtilizadorTerminal(long utilizadorid, long terminalid)
        {
            LoadFromSP("BioSchedule_clist_SelectRowByUtilizadorTerminal", utilizadorid, terminalid);
        }

    }
}
