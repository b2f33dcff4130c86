/*
 * Loads tblPIVaga rows for one anolectivo argument through a single clist stored procedure, using
 * the LoadFromSP inherited from DBViewBase.
 */
using System;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract partial class tblPIVagaList< T > : DBViewBase< T, Sige3Database > where T: tblPIVaga
	{
		public tblPIVagaList( Sige3Database Database ) : base( Database ) { }

		#region Selects
		public void SelectRowVagas( long anolectivo )
		{
			LoadFromSP( "tblPIVaga_clist_SelectRowVagas", new object[] { anolectivo } );
		}

		#endregion
	}
}
