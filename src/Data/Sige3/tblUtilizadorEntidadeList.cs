namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;
	using System.Data.SqlClient;

	/// <summary>
	/// List class for tblUtilizadorEntidade
	/// </summary>
	[Serializable()]
	public abstract class tblUtilizadorEntidadeList<T>: DBEntityListBase<T, Sige3Database> where T: tblUtilizadorEntidade
	{
		public tblUtilizadorEntidadeList(Sige3Database Database) : base(Database)
		{
		}

		#region ^EXTENDED METHODS AUTOGENERATION DO NOT CHANGE THIS SECTION		

		/// <summary>
		/// Carrega as utilizadorEntidades a partir do utilizador passado por parametro
		/// </summary>
		public void SelectRowByUtilizador(long ID)
		{
			// Takes a user ID, not a link ID. Which rows come back is decided entirely by the
			// named procedure.
			LoadFromSP("tblUtilizadorEntidade_clist_SelectRowByUtilizador",ID);
		}
		#endregion ^EXTENDED METHODS
	}
}
