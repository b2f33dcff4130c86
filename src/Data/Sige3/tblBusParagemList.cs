using System;
using System.Data.SqlClient;


namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Represents a collection of tblBusParagem objects.
    /// </summary>
    [global::System.Serializable()]
    public abstract class tblBusParagemList<T>
        : DBEntityListBase<T, Sige3Database> where T : tblBusParagem
    {
        
        /// <summary>
        /// Relies on base-class loading only.
        /// </summary>
        public tblBusParagemList(Sige3Database Database)
            : base(Database)
		{
		}

    }

}
