/*
 * Adds queries to the partial list. SelectRowAll1 calls its procedure with an empty argument
 * array, and the other two pass the given ID as the single argument to LoadFromSP.
 */
using System.Data.SqlClient;

namespace QuabeLor.Data.Sige3
{
	public abstract partial class tblProcessamentoUtilizadorList<T>
		: DBEntityListBase<T, Sige3Database> where T : tblProcessamentoUtilizador
	{
		public void SelectRowAll1()
		{
			LoadFromSP( "tblProcessamentoUtilizador_clist_SelectRowAll1" , new object[]{} );
		}

		public void SelectRowByProcessamento(long ID)
		{
			LoadFromSP( "tblProcessamentoUtilizador_clist_SelectRowByProcessamento" , new object[]{ ID } );
		}

		public void SelectRowByUtilizador(long ID)
		{
			LoadFromSP( "tblProcessamentoUtilizador_clist_SelectRowByUtilizador" , new object[]{ ID } );
		}


	}
}
