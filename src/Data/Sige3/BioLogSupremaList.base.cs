/*
 * Holds a typed list of BioLogSuprema rows built on DBViewBase, with one query that loads rows
 * through the inherited LoadFromSP.
 */
using System;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3	
{
    /// <summary>
    /// Lista de objetos de negócio da classe BioLogSuprema
    /// </summary>
    [Serializable()]
    public abstract class BioLogSupremaList<T> : DBViewBase<T, Sige3Database> where T : BioLogSuprema
    {
        #region Initializations & Destructors
        public BioLogSupremaList(Sige3Database Database) : base(Database)
        {
        }
        #endregion
        public void GetByTerminal(Int64 TerminalID)
        {
            // Passes TerminalID as the single argument after the procedure name.
            LoadFromSP("BioLogSuprema_clist_GetByTerminal", TerminalID);
        }
    }
}
