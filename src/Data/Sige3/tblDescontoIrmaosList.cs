/*
 * Typed list base for tblDescontoIrmaos entities; it only passes the Sige3Database to
 * DBEntityListBase and adds no queries.
 */
using System;

using System.Data.SqlClient;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblDescontoIrmaosList<T> : DBEntityListBase<T, Sige3Database> where T : tblDescontoIrmaos
    {
        #region Construtor

        public tblDescontoIrmaosList(Sige3Database Database)
            : base(Database)
        {
        }

        #endregion
    }
}
