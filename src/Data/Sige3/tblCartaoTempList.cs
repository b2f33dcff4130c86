/*
 * Typed list of tblCartaoTemp rows that can load the rows for one refUtilizador value through a
 * stored procedure, passing the given ID unchanged.
 */
using System;

namespace QuabeLor.Data.Sige3
{
	[global::System.Serializable()]
	public abstract class tblCartaoTempList<T>
		: DBEntityListBase<T, Sige3Database> where T : tblCartaoTemp
	{
		
		public tblCartaoTempList(Sige3Database Database)
			: base(Database)
		{
	    }
		
		public  void SelectRowByUtilizador(long ID)
		{
			this.LoadFromSP("tblCartaoTemp_clist_SelectRowByUtilizador", ID);
		}

	}

}
