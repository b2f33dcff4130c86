/*
 * Declares the list base for tblContabilidadeProcessamento rows with one period loader.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblContabilidadeProcessamento rows.
	/// </summary>
	[Serializable]
	public abstract class tblContabilidadeProcessamentoList<T> : DBEntityListBase<T, Sige3Database> where T : tblContabilidadeProcessamento
	{
		public tblContabilidadeProcessamentoList(Sige3Database Database) : base(Database)
		{
		}

		/// <summary>
		/// inicio goes before fim; both are DateTime, so swapping them still compiles.
		/// </summary>
		public void SelectRowByPeriodo(DateTime inicio, DateTime fim)
		{
			LoadFromSP("tblContabilidadeProcessamento_clist_SelectRowByPeriodo", inicio, fim);
		}
	}
}
