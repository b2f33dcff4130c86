/*
 * Declares the generic list base for tblContabilidadeProcessamentoConfigConta rows, restricting
 * its elements to that entity type and binding the list to Sige3Database.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblContabilidadeProcessamentoConfigConta rows.
	/// </summary>
	[Serializable]
	public abstract class tblContabilidadeProcessamentoConfigContaList<T> : DBEntityListBase<T, Sige3Database> where T : tblContabilidadeProcessamentoConfigConta
	{
		public tblContabilidadeProcessamentoConfigContaList(Sige3Database Database) : base(Database)
		{
		}
	}
}
