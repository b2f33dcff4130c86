/*
 * Typed list of tblProdAgenda rows. Each lookup loads the list through LoadFromSP with a stored
 * procedure name and the reference as its one argument; the partial class gets further queries
 * from its other part.
 */
using System;
using System.Data.SqlClient;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract partial class tblProdAgendaList<T>
		: DBEntityListBase<T, Sige3Database> where T : tblProdAgenda
	{

		public tblProdAgendaList( Sige3Database Database )
			: base( Database )
		{
		}




		public void SelectByrefProduto( long refProduto )
		{
			LoadFromSP( "tblProdAgenda_SelectByrefProduto" , new object[]{refProduto } );
		}

		public void SelectByrefPeriodo( long refPeriodo )
		{
			LoadFromSP( "tblProdAgenda_SelectByrefPeriodo" , new object[]{refPeriodo } );
		}



	}
}
