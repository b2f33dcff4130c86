namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblTurmaCiclo rows.
	/// </summary>
	[Serializable]
	public abstract class tblTurmaCicloList<T> : DBEntityListBase<T, Sige3Database> where T : tblTurmaCiclo
	{
		public tblTurmaCicloList(Sige3Database Database) : base(Database)
		{
		}
	}
}
