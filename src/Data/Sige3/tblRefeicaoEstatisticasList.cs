/*
 * Loads tblRefeicaoEstatisticas rows through DBViewBase rather than the entity list base used by
 * the other lists; ByData passes inicio and then fim positionally to the stored procedure.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblRefeicaoEstatisticas rows.
	/// </summary>
	[Serializable]
	public abstract class tblRefeicaoEstatisticasList<T> : DBViewBase<T, Sige3Database> where T : tblRefeicaoEstatisticas
	{
		public tblRefeicaoEstatisticasList(Sige3Database Database) : base(Database)
		{
		}

		public void ByData(DateTime inicio, DateTime fim)
		{
			LoadFromSP("tblRefeicaoEstatisticas_clist_ByData", inicio, fim);
		}
	}
}
