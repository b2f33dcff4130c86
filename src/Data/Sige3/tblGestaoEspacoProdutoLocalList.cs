/*
 * List of location-to-product-group rows on DBEntityListBase, loaded by one stored procedure keyed
 * on a location ID.
 */
using System;
using System.Data.SqlClient;
using QuabeLor.Data;
using QuabeLor.Strings;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// the main class to be inherited by tblGestaoEspacoProdutoLocal 
	/// </summary>
	[Serializable]
	public abstract class tblGestaoEspacoProdutoLocalList<T> : DBEntityListBase<T, Sige3Database> where T : tblGestaoEspacoProdutoLocal
	{
		public tblGestaoEspacoProdutoLocalList(Sige3Database Database) : base(Database) {}
		

			/// <summary>
			/// localid goes as the only positional parameter of
			/// tblGestaoEspacoProdutoLocal_clist_SelectRowByLocal.
			/// </summary>
			public void SelectRowByLocal(long localid)
		{			this.LoadFromSP("tblGestaoEspacoProdutoLocal_clist_SelectRowByLocal", new object[] {localid});
		}	}
}
