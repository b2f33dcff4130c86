/*
 * Loads tblTurmaDisciplina rows by an ExternalID string or by turmaID, each passed as the only
 * argument to its stored procedure through LoadFromSP.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblTurmaDisciplina rows.
	/// </summary>
	[Serializable]
	public abstract class tblTurmaDisciplinaList<T> : DBEntityListBase<T, Sige3Database> where T : tblTurmaDisciplina
	{
		public tblTurmaDisciplinaList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectByExternalID(string externalID)
		{
			LoadFromSP("tblTurmaDisciplina_clist_SelectByExternalID", externalID);
		}

		public void SelectByTurma(long turmaID)
		{
			LoadFromSP("tblTurmaDisciplina_clist_SelectByTurma", turmaID);
		}
	}
}
