/*
 * Loads collections of user-rule link rows by passing a single long argument, unchanged, to a
 * named stored procedure through the inherited LoadFromSP.
 */
using System;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract partial class tblPIUtilizadorRegraList< T > : DBEntityListBase< T, Sige3Database > where T: tblPIUtilizadorRegra
	{
		public tblPIUtilizadorRegraList( Sige3Database Database ) : base( Database ) { }

		#region Selects
		public void SelectByrefPIRegra( long refPIRegra )
		{
			LoadFromSP( "tblPIUtilizadorRegra_SelectByrefPIRegra", new object[] { refPIRegra } );
		}


		public void SelectByrefPIUtilizador( long refPIUtilizador )
		{
			LoadFromSP( "tblPIUtilizadorRegra_SelectByrefPIUtilizador", new object[] { refPIUtilizador } );
		}


		/// <summary>
		/// Uses the clist procedure rather than a per-column one, and passes Utilizador through as
		/// given.
		/// </summary>
		public void SelectRowByPIUtilizador( long Utilizador )
		{
			LoadFromSP( "tblPIUtilizadorRegra_clist_SelectRowByPIUtilizador", new object[] { Utilizador } );
		}

		#endregion
	}
}
