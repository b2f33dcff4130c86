/*
 * Typed list of BioDashBoardProblemas rows over DBViewBase rather than DBEntityListBase; the
 * constructor only passes the database to the base.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of BioDashBoardProblemas rows.
	/// </summary>
	[Serializable]
	public abstract class BioDashBoardProblemasList<T> : DBViewBase<T, Sige3Database> where T : BioDashBoardProblemas
	{
		public BioDashBoardProblemasList(Sige3Database Database) : base(Database)
		{
		}
	}
}
