/*
 * Typed list over tblDbSyncVersion rows; it declares no select methods of its own, only a
 * constructor that passes the database to the base.
 */
using System;
using QuabeLor.Data;


namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblDbSyncVersionList<T> : DBEntityListBase<T, Sige3Database>
    where T : tblDbSyncVersion
    {
        #region Construtor
        public tblDbSyncVersionList(Sige3Database Database) : base(Database) { }
        #endregion
    }
}
