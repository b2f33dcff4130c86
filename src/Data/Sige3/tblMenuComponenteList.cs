/*
 * Loads tblMenuComponente rows either by menu ID and Tipo, passed to the procedure in that order,
 * or by a single product ID, each through LoadFromSP.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblMenuComponente rows.
	/// </summary>
	[Serializable]
	public abstract class tblMenuComponenteList<T> : DBEntityListBase<T, Sige3Database> where T : tblMenuComponente
	{
		public tblMenuComponenteList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectRowByTipo(long menuID, int tipo)
		{
			LoadFromSP("tblMenuComponente_clist_SelectRowByTipo", menuID, tipo);
		}

		public void SelectRowByProduto(long produtoID)
		{
			LoadFromSP("tblMenuComponente_clist_SelectRowByProduto", produtoID);
		}
	}
}
