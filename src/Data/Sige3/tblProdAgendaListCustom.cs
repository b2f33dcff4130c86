/*
 * Adds date-based queries to the agenda list, each passing its arguments positionally to
 * LoadFromSP; SelectRowAll1 passes an empty array.
 */
using System;
using System.Data.SqlClient;

namespace QuabeLor.Data.Sige3
{
	public abstract partial class tblProdAgendaList<T>
		: DBEntityListBase<T, Sige3Database> where T : tblProdAgenda
	{
		public void SelectRowAll1()
		{
			LoadFromSP( "tblProdAgenda_clist_SelectRowAll1" , new object[]{} );
		}

		public void SelectRowByData(DateTime Data)
		{
			LoadFromSP( "tblProdAgenda_clist_SelectRowByData" , new object[]{ Data } );
		}

		/// <summary>
		/// Arguments are sent as ID then Data, and the procedure receives them in this order.
		/// </summary>
		public void SelectRowByPediodoData(long ID, DateTime Data)
		{
			LoadFromSP( "tblProdAgenda_clist_SelectRowByPediodoData" , new object[]{ ID ,Data } );
		}

		/// <summary>
		/// Inicio is sent before Fim, so swapping the two changes the range the procedure receives.
		/// </summary>
		public void SelectRowByPeriodo(DateTime Inicio, DateTime Fim)
		{
			LoadFromSP( "tblProdAgenda_clist_SelectRowByPeriodo" , new object[]{ Inicio ,Fim } );
		}



	}
}
