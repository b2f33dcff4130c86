/*
 * Typed list of tblBonificacaoDesconto rows that adds only a constructor passing Database to
 * DBEntityListBase.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblBonificacaoDesconto rows.
	/// </summary>
	[Serializable]
	public abstract class tblBonificacaoDescontoList<T> : DBEntityListBase<T, Sige3Database> where T : tblBonificacaoDesconto
	{
		public tblBonificacaoDescontoList(Sige3Database Database) : base(Database)
		{
		}
	}
}
