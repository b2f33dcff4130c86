/*
 * Loads lists of entities derived from tblCentroCustoDocumentos. The only selection is by cost
 * centre, done through LoadFromSP of DBEntityListBase.
 */
using System;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Custom Stored Procedure: tblCentroCustoDocumentos
	/// Database: Sige3
	/// Last Update: 10-01-2011 09:49:30
	/// </summary>
	[Serializable]
	public abstract class tblCentroCustoDocumentosList<T> : DBEntityListBase<T, Sige3Database> where T : tblCentroCustoDocumentos
	{
		public tblCentroCustoDocumentosList(Sige3Database Database) : base(Database)
		{
		}

		 #region " Custom StoredProcedures "

		public void SelectByrefCentroCusto(Int64 refCentroCusto)
		{
			// The cost centre ID is the procedure's only positional argument.
			LoadFromSP("tblCentroCustoDocumentos_SelectByrefCentroCusto", new object[] {refCentroCusto});
		}
		#endregion
	}
}
