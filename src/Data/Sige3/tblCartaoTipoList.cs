using System;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Custom Stored Procedure: tblCartaoTipo
	/// Database: Sige3
	/// Last Update: 05-04-2016 15:33:14
	/// </summary>
	[Serializable]
	public abstract class tblCartaoTipoList<T> : DBEntityListBase<T, Sige3Database> where T : tblCartaoTipo
	{
		public tblCartaoTipoList(Sige3Database Database) : base(Database)
		{
		}

		 #region " Custom StoredProcedures "

		/// <summary>
		/// This loads all card types through the RowAll1 procedure.
		/// </summary>
		public void SelectRowAll1()
		{
			LoadFromSP("tblCartaoTipo_clist_SelectRowAll1");
		}
		#endregion
	}
}
