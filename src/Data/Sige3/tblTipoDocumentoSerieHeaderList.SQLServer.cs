/*
 * Typed list of tblTipoDocumentoSerieHeader entities over Sige3Database that adds one load method
 * filtered by serie.
 */
using System;

using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblTipoDocumentoSerieHeaderList<T>
		: DBEntityListBase<T, Sige3Database> where T : tblTipoDocumentoSerieHeader
	{
		public tblTipoDocumentoSerieHeaderList( Sige3Database Database )
			: base( Database )
		{
		}

		/// <summary>
		/// Passes the fixed name and serie, as the only argument, to LoadFromSP.
		/// </summary>
		public void SelectRowBySerie( long serie )
		{
			LoadFromSP ("tblTipoDocumentoSerieHeader_clist_SelectRowBySerie", serie);
		}
	}
}
