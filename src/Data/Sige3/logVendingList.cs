namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Data.SqlClient;
    using QuabeLor;
    
    
    [System.SerializableAttribute()]
    public abstract class logVendingList<T> : DBEntityListBase<T, Sige3Database> where T : logVending
    {
        public logVendingList(Sige3Database Database) :
                base(Database)
        {
        }

        /// <summary>
        /// Loads every row returned by the procedure into this list.
        /// </summary>
        public void SelectRowAll1()
        {
            this.LoadFromSP("logVending_clist_SelectRowAll1");
        }
    }
}
