/*
 * Declares the generic list base for tblContabilidadeProcessamentoConfig rows, restricting
 * elements to that entity and binding the list to Sige3Database.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblContabilidadeProcessamentoConfig rows.
	/// </summary>
	[Serializable]
	public abstract class tblContabilidadeProcessamentoConfigList<T> : DBEntityListBase<T, Sige3Database> where T : tblContabilidadeProcessamentoConfig
	{
		public tblContabilidadeProcessamentoConfigList(Sige3Database Database) : base(Database)
		{
		}
	}
}
