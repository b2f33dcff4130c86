/*
 * Holds a typed list of BioLogAcesso entities. Each query method calls the inherited LoadFromSP
 * with a stored procedure name followed by its arguments in order, which loads the resulting rows
 * into this list. The methods differ only in the procedure name and the arguments they pass.
 */
using System;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Lista de objetos de negócio da classe BioLogAcesso
    /// </summary>
    [Serializable()]
    public abstract class BioLogAcessoList<T> : DBEntityListBase<T, Sige3Database> where T : BioLogAcesso
    {
        public BioLogAcessoList(Sige3Database Database) : base(Database)
        {
        }

        /// <summary>
        /// Passes only the procedure name, with no arguments.
        /// </summary>
        public void SelectAllLast2000()
        {
            LoadFromSP("BioLogAcesso_clist_SelectAllLast2000");
        }

        public void SelectAllRowByTerminalLast2000(Int64 id)
        {
            LoadFromSP("BioLogAcesso_clist_SelectAllRowByTerminalLast2000", id);
        }

        public void SelectRowByLastID(Int64 ID)
        {
            LoadFromSP("BioLogAcesso_clist_SelectRowByLastID", ID);
        }
        public void SelectRowBySupremaLogID(Int64 SupremaLogID)
        {
            LoadFromSP("BioLogAcesso_clist_SelectRowBySupremaLogID", SupremaLogID);
        }
        /// <summary>
        /// Arguments are passed positionally: terminalid, then datai, then dataf.
        /// </summary>
        public void SelectRowByTerminalDatas(Int64 terminalid, DateTime datai, DateTime dataf)
        {
            LoadFromSP("BioLogAcesso_clist_SelectRowByTerminalDatas", terminalid, datai, dataf);
        }
        public void SelectRowByTerminalLast2000(Int64 id)
        {
            LoadFromSP("BioLogAcesso_clist_SelectRowByTerminalLast2000", id);
        }
        public void SelectRowByTerminalLast3Hours(Int64 id)
        {
            LoadFromSP("BioLogAcesso_clist_SelectRowByTerminalLast3Hours", id);
        }
        /// <summary>
        /// Arguments are passed positionally: terminalid, then utilizadorid, then data.
        /// </summary>
        public void SelectRowByTerminalUserData(Int64 terminalid, Int64 utilizadorid, DateTime data)
        {
            LoadFromSP("BioLogAcesso_clist_SelectRowByTerminalUserData", terminalid, utilizadorid, data);
        }
        public void SelectRowByUtilizadorID(Int64 UserID)
        {
            LoadFromSP("BioLogAcesso_clist_SelectRowByUtilizadorID", UserID);
        }
    }
}
