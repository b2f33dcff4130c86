/*
 * Typed list base for tblDebitosDirectosSEPA entities, with one query that fills the list from a
 * stored procedure filtered by ficheiroid.
 */
using System;

using System.Data.SqlClient;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblDebitosDirectosSEPAList<T> : DBEntityListBase<T, Sige3Database> where T : tblDebitosDirectosSEPA
    {
        #region Construtor

        public tblDebitosDirectosSEPAList(Sige3Database Database)
            : base(Database)
        {
        }

        #endregion

        #region Methods

        public void SelectAllByFicheiroID(string ficheiroid) 
        {
            // The identifier is a string, not a long, and it is the procedure's only argument.
            LoadFromSP("tblDebitosDirectosSEPA_clist_SelectAllByFicheiroID", new object[] { ficheiroid}); 
        }

        #endregion
    }
}
