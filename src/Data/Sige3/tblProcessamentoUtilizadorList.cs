/*
 * Typed list of tblProcessamentoUtilizador rows. Each lookup loads the list through LoadFromSP,
 * passing a stored procedure name and the given reference as its only positional argument; the
 * partial class gets more queries from its other part.
 */
using System;
using System.Data.SqlClient;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract partial class tblProcessamentoUtilizadorList<T>
		: DBEntityListBase<T, Sige3Database> where T : tblProcessamentoUtilizador
	{

		public tblProcessamentoUtilizadorList( Sige3Database Database )
			: base( Database )
		{
		}




		public void SelectByrefProcessamento( long refProcessamento )
		{
			LoadFromSP( "tblProcessamentoUtilizador_SelectByrefProcessamento" , new object[]{refProcessamento } );
		}

		public void SelectByrefUtilizador( long refUtilizador )
		{
			LoadFromSP( "tblProcessamentoUtilizador_SelectByrefUtilizador" , new object[]{refUtilizador } );
		}



	}
}
