/*
 * Typed list of tblProdPeriodo rows with two lookups, one by ExternalID string and one by integer
 * Tipo, each loading the list through LoadFromSP with that value as the sole argument.
 */
using System;
using System.Data.SqlClient;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract partial class tblProdPeriodoList<T>
		: DBEntityListBase<T, Sige3Database> where T : tblProdPeriodo
	{

		public tblProdPeriodoList( Sige3Database Database )
			: base( Database )
		{
		}




		public void SelectByExternalID( string ExternalID )
		{
			LoadFromSP( "tblProdPeriodo_clist_SelectByExternalID" , new object[]{ExternalID } );
		}

		public void SelectByTipo( int tipo )
		{
			LoadFromSP( "tblProdPeriodo_clist_SelectByTipo" , new object[]{tipo } );
		}



	}
}
