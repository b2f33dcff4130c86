namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblTakeawayPostos rows.
	/// </summary>
	[Serializable]
	public abstract class tblTakeawayPostosList<T> : DBEntityListBase<T, Sige3Database> where T : tblTakeawayPostos
	{
		public tblTakeawayPostosList(Sige3Database Database) : base(Database)
		{
		}
	}
}
