#region Using Directives


using System;
using System.Data.Common;

using QuabeLor.Data;

#endregion
namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Loads district rows through a procedure that takes no parameters.
	/// </summary>
	[Serializable]
	public abstract class tblDistritoList< T >
		: DBEntityListBase< T, Sige3Database > where T : tblDistrito
	{
		// Constructor...
		public tblDistritoList( Sige3Database Database )
		: base( Database ){}

		/// Load SELECT - tblDistrito_clist_SelectRowAll1
		/// Summary SELECT - Esta rotina devolve a lista completa de distritos
		public void SelectRowAll1()
		{
		    // Loads every district, with no filter argument.
		    LoadFromSP( "tblDistrito_clist_SelectRowAll1"  );
		}
	}
}
