/*
 * Abstract collection over logPOS subclasses. SelectRowAll1 passes one stored procedure name, with
 * no arguments, to LoadFromSP.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Data.SqlClient;
    using QuabeLor;
    
    
    [System.SerializableAttribute()]
    public abstract class logPOSList<T> : DBEntityListBase<T, Sige3Database> where T : logPOS
    {
        public logPOSList(Sige3Database Database) :
                base(Database)
        {
        }

        public void SelectRowAll1()
        {
            this.LoadFromSP("logPOS_clist_SelectRowAll1");
        }
    }
}
