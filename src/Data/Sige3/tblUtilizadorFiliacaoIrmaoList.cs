namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;
	using System.Data.SqlClient;

	/// <summary>
	/// List class for tblUtilizadorFiliacaoIrmao
	/// </summary>
	[Serializable()]
	public abstract class tblUtilizadorFiliacaoIrmaoList<T>: DBEntityListBase<T, Sige3Database> where T: tblUtilizadorFiliacaoIrmao
	{
		public tblUtilizadorFiliacaoIrmaoList(Sige3Database Database) : base(Database)
		{
		}

		#region ^EXTENDED METHODS AUTOGENERATION DO NOT CHANGE THIS SECTION		

		/// <summary>
		/// Carrega as utilizadorFiliacaoIrmaos a partir do utilizador passado por parametro
		/// </summary>
		public void SelectRowByUtilizador(long userid)
		{
			// Sends one user ID. Whether rows where that user is refUtilizadorIrmao also return is
			// decided by the procedure.
			LoadFromSP("tblUtilizadorFiliacaoIrmao_clist_SelectRowByUtilizador",userid);
		}
		#endregion ^EXTENDED METHODS
	}
}
