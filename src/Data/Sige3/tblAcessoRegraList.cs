/*
 * Loads access rule rows through stored procedures. Each method passes a procedure name and its
 * keys to LoadFromSP on the base list, with T restricted to tblAcessoRegra or a subclass.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblAcessoRegra rows.
	/// </summary>
	[Serializable]
	public abstract class tblAcessoRegraList<T> : DBEntityListBase<T, Sige3Database> where T : tblAcessoRegra
	{
		public tblAcessoRegraList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectRowByGrupoUtilizador(long grupoID)
		{
			LoadFromSP("tblAcessoRegra_clist_SelectRowByGrupoUtilizador", grupoID);
		}

		public void SelectRowByUtilizador(long utilizadorID)
		{
			LoadFromSP("tblAcessoRegra_clist_SelectRowByUtilizador", utilizadorID);
		}

		public void SelectRowByLocal(long localID)
		{
			LoadFromSP("tblAcessoRegra_clist_SelectRowByLocal", localID);
		}

		/// <summary>
		/// Passes the terminal key and then the two dates, in that order, as the procedure's
		/// positional arguments. Nothing here checks that data comes before dataLimite.
		/// </summary>
		public void SelectRowByMxReaderUPD(long terminalID, DateTime data, DateTime dataLimite)
		{
			LoadFromSP("tblAcessoRegra_clist_SelectRowByMxReaderUPD", terminalID, data, dataLimite);
		}

		public void SelectRowBySala(long salaID)
		{
			LoadFromSP("tblAcessoRegra_clist_SelectRowBySala", salaID);
		}
	}
}
