/*
 * Typed list of BioCodificacaoHoraria rows; the constructor only hands the database to
 * DBEntityListBase and adds no queries.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of BioCodificacaoHoraria rows.
	/// </summary>
	[Serializable]
	public abstract class BioCodificacaoHorariaList<T> : DBEntityListBase<T, Sige3Database> where T : BioCodificacaoHoraria
	{
		public BioCodificacaoHorariaList(Sige3Database Database) : base(Database)
		{
		}
	}
}
