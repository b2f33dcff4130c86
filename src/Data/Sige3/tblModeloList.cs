namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblModelo rows.
	/// </summary>
	[Serializable]
	public abstract class tblModeloList<T> : DBEntityListBase<T, Sige3Database> where T : tblModelo
	{
		public tblModeloList(Sige3Database Database) : base(Database)
		{
		}
	}
}
