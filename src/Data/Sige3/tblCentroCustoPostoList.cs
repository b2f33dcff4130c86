/*
 * Typed list of tblCentroCustoPosto rows that loads every row for one refCentroCusto through a
 * stored procedure.
 */
using System;

namespace QuabeLor.Data.Sige3
{
	[global::System.Serializable()]
	public abstract class tblCentroCustoPostoList<T>
		: DBEntityListBase<T, Sige3Database> where T : tblCentroCustoPosto
	{
		
		public tblCentroCustoPostoList(Sige3Database Database)
			: base(Database)
		{
	    }
		
		public  void SelectByrefCentroCusto(long refCentroCusto)
		{
			this.LoadFromSP("tblCentroCustoPosto_SelectByrefCentroCusto", refCentroCusto);
		}

	}

}
