/*
 * Abstract collection over logNoteiro subclasses. SelectRowAll1 passes one stored procedure name,
 * with no arguments, to LoadFromSP.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Data.SqlClient;
    using QuabeLor;
    
    
    [System.SerializableAttribute()]
    public abstract class logNoteiroList<T> : DBEntityListBase<T, Sige3Database> where T : logNoteiro
    {
        public logNoteiroList(Sige3Database Database) :
                base(Database)
        {
        }

        public void SelectRowAll1()
        {
            this.LoadFromSP("logNoteiro_clist_SelectRowAll1");
        }
    }
}
