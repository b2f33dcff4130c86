namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblMenu rows.
	/// </summary>
	[Serializable]
	public abstract class tblMenuList<T> : DBEntityListBase<T, Sige3Database> where T : tblMenu
	{
		public tblMenuList(Sige3Database Database) : base(Database)
		{
		}
	}
}
