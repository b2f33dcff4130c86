namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;
	using System.Data.SqlClient;

	/// <summary>
	/// List class for tblUtilizadorClasse
	/// </summary>
	[Serializable()]
	public abstract class tblUtilizadorClasseList<T>: DBEntityListBase<T, Sige3Database> where T: tblUtilizadorClasse
	{
		/// <summary>
		/// Base for concrete lists of tblUtilizadorClasse subtypes. Each loader fills the list from
		/// one named stored procedure.
		/// </summary>
		public tblUtilizadorClasseList(Sige3Database Database) : base(Database)
		{
		}

		#region ^EXTENDED METHODS AUTOGENERATION DO NOT CHANGE THIS SECTION		

		/// <summary>
		/// Carrega as utilizadorClasses a partir do nome passado por parametro
		/// </summary>
		public void GetByName(string Name)
		{
			// The name goes as the only procedure argument. How it is matched is decided by the
			// procedure.
			LoadFromSP("tblUtilizadorClasse_clist_GetByName",Name);
		}

		/// <summary>
		/// Carrega as utilizadorClasses a partir do centro de custo passado por parametro
		/// </summary>
		public void SelectByCentroCusto(long ID)
		{
			LoadFromSP("tblUtilizadorClasse_clist_SelectByCentroCusto",ID);
		}

		/// <summary>
		/// Carrega as utilizadorClasses a partir do posto passado por parametro
		/// </summary>
		public void SelectByPosto(long PostoID)
		{
			LoadFromSP("tblUtilizadorClasse_clist_SelectByPosto",PostoID);
		}
		#endregion ^EXTENDED METHODS
	}
}
