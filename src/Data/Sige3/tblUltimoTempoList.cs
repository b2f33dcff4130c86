/*
 * Generic base for lists of tblUltimoTempo rows, filled through LoadFromSP with one value: a date
 * for SelectRowByData or a class id for SelectRowByTurma.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblUltimoTempo rows.
	/// </summary>
	[Serializable]
	public abstract class tblUltimoTempoList<T> : DBEntityListBase<T, Sige3Database> where T : tblUltimoTempo
	{
		public tblUltimoTempoList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectRowByData(DateTime data)
		{
			LoadFromSP("tblUltimoTempo_clist_SelectRowByData", data);
		}

		public void SelectRowByTurma(long turmaID)
		{
			LoadFromSP("tblUltimoTempo_clist_SelectRowByTurma", turmaID);
		}
	}
}
