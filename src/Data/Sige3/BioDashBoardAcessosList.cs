/*
 * Abstract list of dashboard access rows; it extends DBViewBase, not DBEntityListBase, matching
 * rows that have no ID or save methods.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of BioDashBoardAcessos rows.
	/// </summary>
	[Serializable]
	public abstract class BioDashBoardAcessosList<T> : DBViewBase<T, Sige3Database> where T : BioDashBoardAcessos
	{
		public BioDashBoardAcessosList(Sige3Database Database) : base(Database)
		{
		}
	}
}
