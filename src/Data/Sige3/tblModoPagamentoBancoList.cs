/*
 * Holds a generic list of tblModoPagamentoBanco rows. Its one selector passes a refPlano value,
 * matching the entity's refPlano field, to a stored procedure through LoadFromSP.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblModoPagamentoBanco rows.
	/// </summary>
	[Serializable]
	public abstract class tblModoPagamentoBancoList<T> : DBEntityListBase<T, Sige3Database> where T : tblModoPagamentoBanco
	{
		public tblModoPagamentoBancoList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectRowByrefPlano(long refPlano)
		{
			LoadFromSP("tblModoPagamentoBanco_clist_SelectRowByrefPlano", refPlano);
		}
	}
}
