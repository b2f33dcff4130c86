/*
 * Typed list of tblCentroCustoLavandaria rows that loads all rows for one refCentroCusto value
 * through tblCentroCustoLavandaria_SelectByrefCentroCusto.
 */
using System;

namespace QuabeLor.Data.Sige3
{
	[global::System.Serializable()]
	public abstract class tblCentroCustoLavandariaList<T>
		: DBEntityListBase<T, Sige3Database> where T : tblCentroCustoLavandaria
	{
		
		public tblCentroCustoLavandariaList(Sige3Database Database)
			: base(Database)
		{
	    }
		
		public  void SelectByrefCentroCusto(long refCentroCusto)
		{
			this.LoadFromSP("tblCentroCustoLavandaria_SelectByrefCentroCusto", refCentroCusto);
		}

	}

}
