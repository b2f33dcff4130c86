/*
 * Abstract generic list of tblBusAutocarro entities; its two selectors pass a clist stored
 * procedure name and a single argument, a string name or a long key, to LoadFromSP.
 */
using System;
using System.Data.SqlClient;


namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Represents a collection of tblBusAutocarro objects.
    /// </summary>
    [global::System.Serializable()]
    public abstract class tblBusAutocarroList<T>
        : DBEntityListBase<T, Sige3Database> where T : tblBusAutocarro
    {
        public tblBusAutocarroList(Sige3Database Database)
            : base(Database)
		{
		}

		public void SelectRowByDesignacao(string Nome)
		{
            LoadFromSP("tblBusAutocarro_clist_SelectRowByDesignacao", Nome);
		}

		public void SelectRowByPosto(long ID)
        {
            LoadFromSP("tblBusAutocarro_clist_SelectRowByPosto", ID);
        }

    }

}
