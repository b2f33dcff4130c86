/*
 * Loads tblMenuAgenda rows either by refMenu or by a RefeicaoAgenda ID, each query passing its one
 * long argument straight to a named stored procedure through LoadFromSP.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblMenuAgenda rows.
	/// </summary>
	[Serializable]
	public abstract class tblMenuAgendaList<T> : DBEntityListBase<T, Sige3Database> where T : tblMenuAgenda
	{
		public tblMenuAgendaList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectByrefMenu(long refMenu)
		{
			LoadFromSP("tblMenuAgenda_SelectByrefMenu", refMenu);
		}

		public void SelectRowByRefeicaoAgenda(long refeicaoAgendaID)
		{
			LoadFromSP("tblMenuAgenda_clist_SelectRowByRefeicaoAgenda", refeicaoAgendaID);
		}
	}
}
