/*
 * Fills the list with BioUtilizadorAcessoTerminal rows. Each method passes one named stored
 * procedure and its key arguments to LoadFromSP, so the contents are whatever that procedure
 * returns.
 */
using System;

namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class BioUtilizadorAcessoTerminalList<T> : DBEntityListBase<T, Sige3Database> where T : BioUtilizadorAcessoTerminal
    {
        public BioUtilizadorAcessoTerminalList(Sige3Database Database) : base(Database) { }

        /// <summary>
        /// The "All" and plain variants call separate procedures for the same key, so any
        /// difference in the rows comes from those procedures.
        /// </summary>
        public void SelectRowAllByPerfilID(Int64 ID)
        {
            this.LoadFromSP("BioUtilizadorAcessoTerminal_clist_SelectRowAllByPerfilID", ID);
        }
        public void SelectRowAllByUtilizadorID(Int64 ID)
        {
            this.LoadFromSP("BioUtilizadorAcessoTerminal_clist_SelectRowAllByUtilizadorID", ID);
        }
        public void SelectRowByPerfilID(Int64 ID)
        {
            this.LoadFromSP("BioUtilizadorAcessoTerminal_clist_SelectRowByPerfilID", ID);
        }
        public void SelectRowByTerminalID(Int64 ID)
        {
            this.LoadFromSP("BioUtilizadorAcessoTerminal_clist_SelectRowByTerminalID", ID);
        }
        public void SelectRowByUtilizadorID(Int64 ID)
        {
            this.LoadFromSP("BioUtilizadorAcessoTerminal_clist_SelectRowByUtilizadorID", ID);
        }
        /// <summary>
        /// The arguments go in the order utilizador ID, then terminal ID.
        /// </summary>
        public void SelectRowByUtilizadorTerminal(Int64 ID, Int64 Terminal)
        {
            this.LoadFromSP("BioUtilizadorAcessoTerminal_clist_SelectRowByUtilizadorTerminal", ID, Terminal);
        }
    }
}
