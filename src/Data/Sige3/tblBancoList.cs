namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblBanco rows.
	/// </summary>
	[Serializable]
	public abstract class tblBancoList<T> : DBEntityListBase<T, Sige3Database> where T : tblBanco
	{
		public tblBancoList(Sige3Database Database) : base(Database)
		{
		}
	}
}
