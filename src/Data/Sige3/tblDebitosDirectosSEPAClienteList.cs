/*
 * Typed list base for tblDebitosDirectosSEPACliente entities; it only binds the Sige3Database
 * through DBEntityListBase.
 */
using System;

using System.Data.SqlClient;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblDebitosDirectosSEPAClienteList<T> : DBEntityListBase<T, Sige3Database> where T : tblDebitosDirectosSEPACliente
    {
        #region Construtor

        public tblDebitosDirectosSEPAClienteList(Sige3Database Database)
            : base(Database)
        {
        }

        #endregion
    }
}
