/*
 * Declares the generic list base for tblContabilidadeSerieParaIgnorar rows, restricting elements
 * to that entity and binding the list to Sige3Database.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblContabilidadeSerieParaIgnorar rows.
	/// </summary>
	[Serializable]
	public abstract class tblContabilidadeSerieParaIgnorarList<T> : DBEntityListBase<T, Sige3Database> where T : tblContabilidadeSerieParaIgnorar
	{
		public tblContabilidadeSerieParaIgnorarList(Sige3Database Database) : base(Database)
		{
		}
	}
}
