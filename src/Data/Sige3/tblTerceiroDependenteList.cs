/*
 * Loads tblTerceiroDependente rows by passing a single ID to a named stored procedure through
 * LoadFromSP.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblTerceiroDependente rows.
	/// </summary>
	[Serializable]
	public abstract class tblTerceiroDependenteList<T> : DBEntityListBase<T, Sige3Database> where T : tblTerceiroDependente
	{
		public tblTerceiroDependenteList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectByrefUtilizador(long refUtilizador)
		{
			// Unlike the two methods below, this procedure name has no _clist_ segment; it is a
			// separate procedure from the one SelectRowByUtilizador calls, even though both take a
			// user ID.
			LoadFromSP("tblTerceiroDependente_SelectByrefUtilizador", refUtilizador);
		}

		public void SelectRowByTerceiro(long ID)
		{
			LoadFromSP("tblTerceiroDependente_clist_SelectRowByTerceiro", ID);
		}

		public void SelectRowByUtilizador(long ID)
		{
			LoadFromSP("tblTerceiroDependente_clist_SelectRowByUtilizador", ID);
		}
	}
}
