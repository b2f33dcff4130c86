using System;
using System.Data.SqlClient;
using QuabeLor.Data;
using QuabeLor.Strings;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// the main class to be inherited by tblEntidadeSync 
	/// </summary>
	[Serializable]
	public abstract class tblEntidadeSyncList<T> : DBEntityListBase<T, Sige3Database> where T : tblEntidadeSync
	{
		public tblEntidadeSyncList(Sige3Database Database) : base(Database) {}
		

			/// <summary>
			/// Fills the list from tblEntidadeSync_clist_SelectParent, with ID as its only
			/// positional argument.
			/// </summary>
			public void SelectParent(long ID)
		{			this.LoadFromSP("tblEntidadeSync_clist_SelectParent", new object[] {ID});
		}
	}
}
