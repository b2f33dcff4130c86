/*
 * Queries for the list of tblProdTurno rows. SelectRowAll1 passes no arguments to LoadFromSP, and
 * SelectRowByHora passes one DateTime.
 */
using System;
using System.Data.SqlClient;

namespace QuabeLor.Data.Sige3
{
	public abstract partial class tblProdTurnoList<T>
		: DBEntityListBase<T, Sige3Database> where T : tblProdTurno
	{
		public void SelectRowAll1()
		{
			LoadFromSP( "tblProdTurno_clist_SelectRowAll1" , new object[]{} );
		}

		public void SelectRowByHora(DateTime Hora)
		{
			LoadFromSP( "tblProdTurno_clist_SelectRowByHora" , new object[]{ Hora } );
		}


	}
}
