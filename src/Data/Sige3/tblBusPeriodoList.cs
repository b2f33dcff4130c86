/*
 * Abstract generic list of tblBusPeriodo entities with two selectors, each taking one long and
 * passing its clist procedure name and that value to LoadFromSP.
 */
using System;
using System.Data.SqlClient;


namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Represents a collection of tblBusPeriodo objects.
    /// </summary>
    [global::System.Serializable()]
    public abstract class tblBusPeriodoList<T>
        : DBEntityListBase<T, Sige3Database> where T : tblBusPeriodo
    {
        
        public tblBusPeriodoList(Sige3Database Database)
            : base(Database)
		{
		}

        public void SelectRowByPasse(long ID)
        {
            LoadFromSP("tblBusPeriodo_clist_SelectRowByPasse", ID);
        }

        /// <summary>
        /// Differs from SelectRowByPasse only in the procedure it names.
        /// </summary>
        public void SelectRowByPasseActivo(long ID)
        {
            LoadFromSP("tblBusPeriodo_clist_SelectRowByPasseActivo", ID);
        }
    }

}
