/*
 * Loads tblMenuAgendaRefeitorio rows for one scheduled menu by passing its ID as the single
 * argument of a stored procedure through LoadFromSP.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblMenuAgendaRefeitorio rows.
	/// </summary>
	[Serializable]
	public abstract class tblMenuAgendaRefeitorioList<T> : DBEntityListBase<T, Sige3Database> where T : tblMenuAgendaRefeitorio
	{
		public tblMenuAgendaRefeitorioList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectRowByAgenda(long menuAgendaID)
		{
			LoadFromSP("tblMenuAgendaRefeitorio_clist_SelectRowByAgenda", menuAgendaID);
		}
	}
}
