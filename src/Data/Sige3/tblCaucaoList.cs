/*
 * Typed list of tblCaucao rows with one loader that passes the given ID to
 * tblCaucao_clist_SelectByUser.
 */
using System;

namespace QuabeLor.Data.Sige3
{
	[global::System.Serializable()]
	public abstract class tblCaucaoList<T>
		: DBEntityListBase<T, Sige3Database> where T : tblCaucao
	{
		
		public tblCaucaoList(Sige3Database Database)
			: base(Database)
		{
	    }
		
		public  void SelectByUser(long ID)
		{
			this.LoadFromSP("tblCaucao_clist_SelectByUser", ID);
		}

	}

}
