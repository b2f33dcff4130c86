/*
 * Typed list built on DBViewBase rather than DBEntityListBase. It offers three queries, each of
 * which fills it from a stored procedure given one long key: a document line, a product or a user.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblBonificacaoPontos rows.
	/// </summary>
	[Serializable]
	public abstract class tblBonificacaoPontosList<T> : DBViewBase<T, Sige3Database> where T : tblBonificacaoPontos
	{
		public tblBonificacaoPontosList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectRowByDocumentoLinha(long refDocumentoLinha)
		{
			LoadFromSP("tblBonificacaoPontos_clist_SelectRowByDocumentoLinha", refDocumentoLinha);
		}

		public void SelectRowByProduto(long refProduto)
		{
			LoadFromSP("tblBonificacaoPontos_clist_SelectRowByProduto", refProduto);
		}

		public void SelectRowSaldoByUtilizador(long refUtilizador)
		{
			LoadFromSP("tblBonificacaoPontos_clist_SelectRowSaldoByUtilizador", refUtilizador);
		}
	}
}
