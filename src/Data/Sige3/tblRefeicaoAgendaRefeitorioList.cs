/*
 * Typed loader for tblRefeicaoAgendaRefeitorio rows: each method passes its IDs positionally to a
 * named stored procedure through LoadFromSP, so the argument order must match the procedure's
 * parameter order.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblRefeicaoAgendaRefeitorio rows.
	/// </summary>
	[Serializable]
	public abstract class tblRefeicaoAgendaRefeitorioList<T> : DBEntityListBase<T, Sige3Database> where T : tblRefeicaoAgendaRefeitorio
	{
		public tblRefeicaoAgendaRefeitorioList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectRowByRefeicaoAgenda(long refeicaoAgendaID)
		{
			LoadFromSP("tblRefeicaoAgendaRefeitorio_clist_SelectRowByRefeicaoAgenda", refeicaoAgendaID);
		}

		public void SelectRowByRefeicaoAgendaRefeitorio(long refeicaoAgendaID, long refeitorioID)
		{
			// refeicaoAgendaID is passed before refeitorioID.
			LoadFromSP("tblRefeicaoAgendaRefeitorio_clist_SelectRowByRefeicaoAgendaRefeitorio", refeicaoAgendaID, refeitorioID);
		}
	}
}
