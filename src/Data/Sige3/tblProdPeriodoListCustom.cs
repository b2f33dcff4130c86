/*
 * Adds a lookup that loads periods through LoadFromSP with a single DateTime argument.
 */
using System;
using System.Data.SqlClient;

namespace QuabeLor.Data.Sige3
{
	public abstract partial class tblProdPeriodoList<T>
		: DBEntityListBase<T, Sige3Database> where T : tblProdPeriodo
	{
		public void SelectRowByData(DateTime data)
		{
			LoadFromSP( "tblProdPeriodo_clist_SelectRowByData" , new object[]{ data } );
		}


	}
}
