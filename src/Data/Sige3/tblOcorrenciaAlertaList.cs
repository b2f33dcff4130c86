/*
 * Loads typed lists of alert occurrences through a stored procedure, filtered by user ID.
 */
using System;
using System.Data.SqlClient;

using QuabeLor;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblOcorrenciaAlertaList<T> : DBEntityListBase<T, Sige3Database> where T : tblOcorrenciaAlerta
    {
        public tblOcorrenciaAlertaList(Sige3Database Database) : base(Database)
        {
        }

        /// <summary>
        /// Passes userid as the single argument to the named procedure.
        /// </summary>
        public void SelectRowByUtilizador(long userid)
        {
            LoadFromSP("tblOcorrenciaAlerta_clist_SelectRowByUtilizador", userid);
        }
    }
}
