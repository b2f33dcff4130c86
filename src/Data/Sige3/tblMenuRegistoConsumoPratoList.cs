namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblMenuRegistoConsumoPrato rows.
	/// </summary>
	[Serializable]
	public abstract class tblMenuRegistoConsumoPratoList<T> : DBEntityListBase<T, Sige3Database> where T : tblMenuRegistoConsumoPrato
	{
		/// <summary>
		/// No named selects are declared; only the base list loading is available.
		/// </summary>
		public tblMenuRegistoConsumoPratoList(Sige3Database Database) : base(Database)
		{
		}
	}
}
