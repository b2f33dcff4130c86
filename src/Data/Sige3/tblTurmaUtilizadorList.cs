/*
 * Generic base for lists of tblTurmaUtilizador rows, filled through LoadFromSP with a single id,
 * selecting either by refTurma or by refUtilizador.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblTurmaUtilizador rows.
	/// </summary>
	[Serializable]
	public abstract class tblTurmaUtilizadorList<T> : DBEntityListBase<T, Sige3Database> where T : tblTurmaUtilizador
	{
		public tblTurmaUtilizadorList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectByrefTurma(long refTurma)
		{
			LoadFromSP("tblTurmaUtilizador_SelectByrefTurma", refTurma);
		}

		public void SelectByrefUtilizador(long refUtilizador)
		{
			LoadFromSP("tblTurmaUtilizador_SelectByrefUtilizador", refUtilizador);
		}
	}
}
