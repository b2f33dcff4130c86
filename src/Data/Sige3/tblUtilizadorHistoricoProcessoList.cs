namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;
	using System.Data.SqlClient;

	/// <summary>
	/// List class for tblUtilizadorHistoricoProcesso
	/// </summary>
	[Serializable()]
	public abstract class tblUtilizadorHistoricoProcessoList<T>: DBEntityListBase<T, Sige3Database> where T: tblUtilizadorHistoricoProcesso
	{
		public tblUtilizadorHistoricoProcessoList(Sige3Database Database) : base(Database)
		{
		}

		#region ^EXTENDED METHODS AUTOGENERATION DO NOT CHANGE THIS SECTION		

		/// <summary>
		/// Carrega as utilizadorHistoricoProcessos a partir do processo passado por parametro
		/// </summary>
		public void SelectRowByProcesso(long processo)
		{
			// Filters by the Processo value, not by refUtilizador or ID.
			LoadFromSP("tblUtilizadorHistoricoProcesso_clist_SelectRowByProcesso",processo);
		}
		#endregion ^EXTENDED METHODS
	}
}
