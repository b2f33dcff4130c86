/*
 * Loads lists of entities derived from tblCentroCusto through LoadFromSP, either by code or by
 * postoid. Results stay in the list, because neither method returns them.
 */
using System;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Custom Stored Procedure: tblCentroCusto
	/// Database: Sige3
	/// Last Update: 10-01-2011 09:49:30
	/// </summary>
	[Serializable]
	public abstract class tblCentroCustoList<T> : DBEntityListBase<T, Sige3Database> where T : tblCentroCusto
	{
		public tblCentroCustoList(Sige3Database Database) : base(Database)
		{
		}

		 #region " Custom StoredProcedures "

		public void SelectByCodigo(string Codigo )
		{
			// The code string is passed as the only argument, as it is.
			LoadFromSP("tblCentroCusto_clist_SelectByCodigo", new object[] {Codigo});
		}

		public void SelectByPosto(long postoid)
		{
			// A long postoid is passed to a separate procedure.
			LoadFromSP("tblCentroCusto_clist_SelectByPosto", new object[]{postoid});
		}

		#endregion
	}
}
