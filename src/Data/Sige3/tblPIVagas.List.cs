/*
 * Loads tblPIVagas rows by calling a named stored procedure through LoadFromSP. Two methods filter
 * on one long reference, and SelectRowByVagas passes an empty argument array.
 */
using System;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract partial class tblPIVagasList< T > : DBEntityListBase< T, Sige3Database > where T: tblPIVagas
	{
		public tblPIVagasList( Sige3Database Database ) : base( Database ) { }

		#region Selects
		public void SelectByrefAnoLectivo( long refAnoLectivo )
		{
			LoadFromSP( "tblPIVagas_SelectByrefAnoLectivo", new object[] { refAnoLectivo } );
		}


		public void SelectByrefAno( long refAno )
		{
			LoadFromSP( "tblPIVagas_SelectByrefAno", new object[] { refAno } );
		}


		public void SelectRowByVagas( )
		{
			LoadFromSP( "tblPIVagas_clist_SelectRowByVagas", new object[] {  } );
		}

		#endregion
	}
}
