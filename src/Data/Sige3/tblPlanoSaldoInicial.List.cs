/*
 * Loads every tblPlanoSaldoInicial row through one clist procedure that takes no arguments, via
 * the LoadFromSP inherited from DBViewBase.
 */
using System;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract partial class tblPlanoSaldoInicialList< T > : DBViewBase< T, Sige3Database > where T: tblPlanoSaldoInicial
	{
		public tblPlanoSaldoInicialList( Sige3Database Database ) : base( Database ) { }

		#region Selects
		public void SelectAll( )
		{
			LoadFromSP( "tblPlanoSaldoInicial_clist_SelectAll", new object[] {  } );
		}

		#endregion
	}
}
