/*
 * Abstract generic list of tblAvencaPeriodicidade entities over Sige3Database; it adds nothing
 * beyond a constructor that passes the database to DBEntityListBase.
 */
using System;
using System.Data.SqlClient;


namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Represents a collection of tblAvencaPeriodicidade objects.
    /// </summary>
    [global::System.Serializable()]
    public abstract class tblAvencaPeriodicidadeList<T>
        : DBEntityListBase<T, Sige3Database> where T : tblAvencaPeriodicidade
    {
        
        public tblAvencaPeriodicidadeList(Sige3Database Database)
            : base(Database)
		{
		}

    }

}
