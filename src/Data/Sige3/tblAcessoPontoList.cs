/*
 * Loads sets of access point rows from the Sige3 database. Each public method names one stored
 * procedure and passes a single long key to the base class's LoadFromSP. The class is abstract,
 * with T limited to tblAcessoPonto or a subclass, so a concrete subclass picks the row type.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblAcessoPonto rows.
	/// </summary>
	[Serializable]
	public abstract class tblAcessoPontoList<T> : DBEntityListBase<T, Sige3Database> where T : tblAcessoPonto
	{
		public tblAcessoPontoList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectRowByGrupo(long grupoID)
		{
			LoadFromSP("tblAcessoPonto_clist_SelectRowByGrupo", grupoID);
		}

		public void SelectRowByMxReader(long mxReaderID)
		{
			LoadFromSP("tblAcessoPonto_clist_SelectRowByMxReader", mxReaderID);
		}

		public void SelectRowByRedeCanCard(long redeCanCardID)
		{
			LoadFromSP("tblAcessoPonto_clist_SelectRowByRedeCanCard", redeCanCardID);
		}

		public void SelectRowByRedeEthernet(long redeEthernetID)
		{
			LoadFromSP("tblAcessoPonto_clist_SelectRowByRedeEthernet", redeEthernetID);
		}

		public void SelectPontosByGrupoRegistoUtilizador(long grupoID)
		{
			LoadFromSP("tblAcessoPonto_clist_SelectPontosByGrupoRegistoUtilizador", grupoID);
		}

		public void SelectRowByAcessoLocal(long acessoLocalID)
		{
			LoadFromSP("tblAcessoPonto_clist_SelectRowByAcessoLocal", acessoLocalID);
		}

		public void SelectRowByAcessoRegra(long acessoRegraID)
		{
			LoadFromSP("tblAcessoPonto_clist_SelectRowByAcessoRegra", acessoRegraID);
		}

		public void SelectRowByBTerminal(long terminalID)
		{
			LoadFromSP("tblAcessoPonto_clist_SelectRowByBTerminal", terminalID);
		}

		/// <summary>
		/// Takes the same terminal key as SelectRowByBTerminal but calls a separate procedure. What
		/// separates the two result sets is decided in the database, not here.
		/// </summary>
		public void SelectRowByBTerminalLivre(long terminalID)
		{
			LoadFromSP("tblAcessoPonto_clist_SelectRowByBTerminalLivre", terminalID);
		}

		public void SelectRowPorteiroByPosto(long postoID)
		{
			LoadFromSP("tblAcessoPonto_clist_SelectRowPorteiroByPosto", postoID);
		}
	}
}
