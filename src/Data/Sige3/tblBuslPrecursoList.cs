/*
 * Abstract generic list of tblBuslPrecurso entities over Sige3Database; it only forwards the
 * database to DBEntityListBase and adds no selectors.
 */
using System;
using System.Data.SqlClient;


namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Represents a collection of tblBuslPrecurso objects.
    /// </summary>
    [global::System.Serializable()]
    public abstract class tblBuslPrecursoList<T>
        : DBEntityListBase<T, Sige3Database> where T : tblBuslPrecurso
    {
        
        public tblBuslPrecursoList(Sige3Database Database)
            : base(Database)
		{
		}

    }

}
