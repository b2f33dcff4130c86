/*
 * Loads typed lists of occurrences through stored procedures, filtered either by user name or by
 * user ID.
 */
using System;
using System.Data.SqlClient;

using QuabeLor;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblOcorrenciaList<T> : DBEntityListBase<T, Sige3Database> where T : tblOcorrencia
    {
        public tblOcorrenciaList(Sige3Database Database) : base(Database)
        {
        }

        /// <summary>
        /// Passes the name string unchanged as the procedure's only argument.
        /// </summary>
        public void SelectRowByNomeUtilizador(string UserNome)
        {
            LoadFromSP("tblOcorrencia_clist_SelectRowByNomeUtilizador", UserNome);
        }

        /// <summary>
        /// Passes the numeric user ID as the procedure's only argument.
        /// </summary>
        public void SelectRowByUtilizador(long userid)
        {
            LoadFromSP("tblOcorrencia_clist_SelectRowByUtilizador", userid);
        }
    }
}
