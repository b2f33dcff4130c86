/*
 * Typed list of points-ledger rows with one query, which fills it from a stored procedure given
 * the refDocumentoLinha of one document line.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblBonificacaoUtilizadorCC rows.
	/// </summary>
	[Serializable]
	public abstract class tblBonificacaoUtilizadorCCList<T> : DBEntityListBase<T, Sige3Database> where T : tblBonificacaoUtilizadorCC
	{
		public tblBonificacaoUtilizadorCCList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectRowByDocumentoLinha(long refDocumentoLinha)
		{
			LoadFromSP("tblBonificacaoUtilizadorCC_clist_SelectRowByDocumentoLinha", refDocumentoLinha);
		}
	}
}
