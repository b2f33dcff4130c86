/*
 * Typed list base for tblMenuAgendaMarcacao rows that adds no queries and only forwards the
 * database to DBEntityListBase.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblMenuAgendaMarcacao rows.
	/// </summary>
	[Serializable]
	public abstract class tblMenuAgendaMarcacaoList<T> : DBEntityListBase<T, Sige3Database> where T : tblMenuAgendaMarcacao
	{
		public tblMenuAgendaMarcacaoList(Sige3Database Database) : base(Database)
		{
		}
	}
}
