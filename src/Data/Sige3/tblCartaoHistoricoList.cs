/*
 * Typed list of tblCartaoHistorico rows that fills itself through LoadFromSP, passing each
 * method's arguments to the named stored procedure in the order they are given.
 */
using System;

namespace QuabeLor.Data.Sige3
{
	[global::System.Serializable()]
	public abstract class tblCartaoHistoricoList<T>
		: DBEntityListBase<T, Sige3Database> where T : tblCartaoHistorico
	{
		
		public tblCartaoHistoricoList(Sige3Database Database)
			: base(Database)
		{
	    }
		
		public  void SelectRowByUtilizador(long userid)
		{
			this.LoadFromSP("tblCartaoHistorico_clist_SelectRowByUtilizador", userid);
		}
		
		/// <summary>
		/// Passes userid first and tecnologia second, so swapping the two arguments at a call site
		/// silently swaps the procedure's filters.
		/// </summary>
		public  void SelectRowByUtilizadorTipoNormal(long userid, long tecnologia)
		{
			this.LoadFromSP("tblCartaoHistorico_clist_SelectRowByUtilizadorTipoNormal", userid, tecnologia);
		}

	}

}
