/*
 * Abstract collection over logSync subclasses. It adds only a constructor and no stored-procedure
 * select of its own.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Data.SqlClient;
    using QuabeLor;
    
    
    [System.SerializableAttribute()]
    public abstract class logSyncList<T> : DBEntityListBase<T, Sige3Database> where T : logSync
    {
        public logSyncList(Sige3Database Database) :
                base(Database)
        {
        }
    }
}
