/*
 * Typed list of tblAgendaTurno rows, filled by a single query that passes TempoAlmoco to the
 * tblAgendaTurno_clist_SelectRowByTempoAlmoco stored procedure.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblAgendaTurno rows.
	/// </summary>
	[Serializable]
	public abstract class tblAgendaTurnoList<T> : DBEntityListBase<T, Sige3Database> where T : tblAgendaTurno
	{
		public tblAgendaTurnoList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectRowByTempoAlmoco(int TempoAlmoco)
		{
			LoadFromSP("tblAgendaTurno_clist_SelectRowByTempoAlmoco", TempoAlmoco);
		}
	}
}
