namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of BioDashBoardTotais rows.
	/// </summary>
	[Serializable]
	public abstract class BioDashBoardTotaisList<T> : DBViewBase<T, Sige3Database> where T : BioDashBoardTotais
	{
		public BioDashBoardTotaisList(Sige3Database Database) : base(Database)
		{
		}
	}
}
