/*
 * Loads tblMenuAgendaComponente rows through two stored procedures. One filters by a
 * scheduled-menu ID together with a Tipo, passed in that order; the other filters by a product ID
 * alone.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblMenuAgendaComponente rows.
	/// </summary>
	[Serializable]
	public abstract class tblMenuAgendaComponenteList<T> : DBEntityListBase<T, Sige3Database> where T : tblMenuAgendaComponente
	{
		public tblMenuAgendaComponenteList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectRowByTipo(long menuAgendaID, int tipo)
		{
			LoadFromSP("tblMenuAgendaComponente_clist_SelectRowByTipo", menuAgendaID, tipo);
		}

		public void SelectRowByProduto(long produtoID)
		{
			LoadFromSP("tblMenuAgendaComponente_clist_SelectRowByProduto", produtoID);
		}
	}
}
