namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;
	using System.Data.SqlClient;

	/// <summary>
	/// List class for tblUtilizadorGrupoArmazem
	/// </summary>
	[Serializable()]
	public abstract class tblUtilizadorGrupoArmazemList<T>: DBEntityListBase<T, Sige3Database> where T: tblUtilizadorGrupoArmazem
	{
		public tblUtilizadorGrupoArmazemList(Sige3Database Database) : base(Database)
		{
		}

		#region ^EXTENDED METHODS AUTOGENERATION DO NOT CHANGE THIS SECTION		

		/// <summary>
		/// Carrega as utilizadorGrupoArmazems a partir do grupo passado por parametro
		/// </summary>
		public void SelectRowByGrupo(long Grupoid)
		{
			// Takes a group ID and loads the warehouse links the procedure returns for it.
			LoadFromSP("tblUtilizadorGrupoArmazem_clist_SelectRowByGrupo",Grupoid);
		}
		#endregion ^EXTENDED METHODS
	}
}
