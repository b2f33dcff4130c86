/*
 * Loads tblTerceiro rows through LoadFromSP, with each method naming one stored procedure and
 * forwarding its arguments in order. Three methods take no argument, and the rest take one value
 * whose type follows the procedure: long for IDs, string for the code, NIF, name and DDPedidoID,
 * and int for tipo.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblTerceiro rows.
	/// </summary>
	[Serializable]
	public abstract class tblTerceiroList<T> : DBEntityListBase<T, Sige3Database> where T : tblTerceiro
	{
		public tblTerceiroList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectCestoComprasNaoFaturado()
		{
			LoadFromSP("tblTerceiro_clist_SelectCestoComprasNaoFaturado");
		}

		public void SelectDebitoDirectoActivos()
		{
			LoadFromSP("tblTerceiro_clist_SelectDebitoDirectoActivos");
		}

		public void SelectRowAllByNome()
		{
			LoadFromSP("tblTerceiro_clist_SelectRowAllByNome");
		}

		public void SelectRowByCodigo(string codigo)
		{
			LoadFromSP("tblTerceiro_clist_SelectRowByCodigo", codigo);
		}

		public void SelectRowByCondicaoPagamento(long ID)
		{
			LoadFromSP("tblTerceiro_clist_SelectRowByCondicaoPagamento", ID);
		}

		/// <summary>
		/// The ID here is a string, not a long like the other ID lookups.
		/// </summary>
		public void SelectRowByDDPedidoID(string ID)
		{
			LoadFromSP("tblTerceiro_clist_SelectRowByDDPedidoID", ID);
		}

		public void SelectRowByNIF(string nif)
		{
			LoadFromSP("tblTerceiro_clist_SelectRowByNIF", nif);
		}

		public void SelectRowByNome(string nome)
		{
			LoadFromSP("tblTerceiro_clist_SelectRowByNome", nome);
		}

		public void SelectRowByPlano(long ID)
		{
			LoadFromSP("tblTerceiro_clist_SelectRowByPlano", ID);
		}

		public void SelectRowByProduto(long ID)
		{
			LoadFromSP("tblTerceiro_clist_SelectRowByProduto", ID);
		}

		public void SelectRowByTipo(int tipo)
		{
			LoadFromSP("tblTerceiro_clist_SelectRowByTipo", tipo);
		}

		/// <summary>
		/// Takes the same int tipo as SelectRowByTipo but calls a different procedure.
		/// </summary>
		public void SelectRowByTipoDocsAbertos(int tipo)
		{
			LoadFromSP("tblTerceiro_clist_SelectRowByTipoDocsAbertos", tipo);
		}

		public void SelectRowByUtilizador(long utilizadorID)
		{
			LoadFromSP("tblTerceiro_clist_SelectRowByUtilizador", utilizadorID);
		}
	}
}
