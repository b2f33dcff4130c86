/*
 * Loads tblDistinctAno rows by calling one stored procedure with the anolectivo value as its only
 * argument.
 */
#region Using Directives


using System;
using System.Data.Common;

using QuabeLor.Data;

#endregion
namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblDistinctAnoList< T >
		: DBViewBase< T, Sige3Database > where T : tblDistinctAno
	{
		// Constructor...
		public tblDistinctAnoList( Sige3Database Database )
		: base( Database ){}

		/// Load SELECT - tblDistinctAno_clist_SelectAll
		public void SelectAll( Int64 anolectivo )
		{
		    LoadFromSP( "tblDistinctAno_clist_SelectAll" ,
		    	anolectivo );
		}
	}
}
