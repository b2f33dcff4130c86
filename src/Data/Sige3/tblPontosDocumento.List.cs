/*
 * Loads tblPontosDocumento rows for one refDocumento value by passing it to a single stored
 * procedure through LoadFromSP.
 */
using System;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract partial class tblPontosDocumentoList< T > : DBEntityListBase< T, Sige3Database > where T: tblPontosDocumento
	{
		public tblPontosDocumentoList( Sige3Database Database ) : base( Database ) { }

		#region Selects
		public void SelectByrefDocumento( long refDocumento )
		{
			LoadFromSP( "tblPontosDocumento_SelectByrefDocumento", new object[] { refDocumento } );
		}

		#endregion
	}
}
