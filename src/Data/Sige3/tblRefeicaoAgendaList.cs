/*
 * Holds a generic list of tblRefeicaoAgenda rows. Its five selectors each pass a stored procedure
 * name and their arguments, in the order given, to the base list's LoadFromSP.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblRefeicaoAgenda rows.
	/// </summary>
	[Serializable]
	public abstract class tblRefeicaoAgendaList<T> : DBEntityListBase<T, Sige3Database> where T : tblRefeicaoAgenda
	{
		public tblRefeicaoAgendaList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectRowByData(DateTime data)
		{
			LoadFromSP("tblRefeicaoAgenda_clist_SelectRowByData", data);
		}

		public void SelectRowByPeriod(DateTime inicio, DateTime fim)
		{
			// inicio is passed before fim, as the procedure's first and second arguments.
			LoadFromSP("tblRefeicaoAgenda_clist_SelectRowByPeriod", inicio, fim);
		}

		public void SelectRowByRefeitorioPeriodoProdutoData(long refeitorioID, long periodoID, long produtoID, DateTime data)
		{
			// The three IDs precede the date; the PeriodoProdutoData selector below makes the same
			// call without refeitorioID.
			LoadFromSP("tblRefeicaoAgenda_clist_SelectRowByRefeitorioPeriodoProdutoData", refeitorioID, periodoID, produtoID, data);
		}

		public void SelectRowByPeriodoProdutoData(long periodoID, long produtoID, DateTime data)
		{
			LoadFromSP("tblRefeicaoAgenda_clist_SelectRowByPeriodoProdutoData", periodoID, produtoID, data);
		}

		public void SelectByrefProduto(long refProduto)
		{
			// This procedure name lacks the _clist_ part that the other four procedure names in
			// this class have.
			LoadFromSP("tblRefeicaoAgenda_SelectByrefProduto", refProduto);
		}
	}
}
