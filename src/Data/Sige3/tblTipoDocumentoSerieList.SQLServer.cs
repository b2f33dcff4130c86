/*
 * Typed list of tblTipoDocumentoSerie entities over Sige3Database. Each Select method passes a
 * fixed name and its own arguments, in the order declared, to LoadFromSP.
 */
using System;

using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblTipoDocumentoSerieList<T>
		: DBEntityListBase<T, Sige3Database> where T : tblTipoDocumentoSerie
	{
		public tblTipoDocumentoSerieList( Sige3Database Database )
			: base( Database )
		{
		}

		public void SelectByrefTipoDocumento( long refTipoDocumento )
		{
			LoadFromSP ("tblTipoDocumentoSerie_SelectByrefTipoDocumento", refTipoDocumento);
		}

		public void SelectByrefEntidade( long refEntidade )
		{
			LoadFromSP ("tblTipoDocumentoSerie_SelectByrefEntidade", refEntidade);
		}

		/// <summary>
		/// Sends four values in this order: refPosto, refAplicacao, data and tipo, with tipo as an
		/// int.
		/// </summary>
		public void SelectByPostoAplicacaoData( long refPosto, long refAplicacao, DateTime data, int tipo )
		{
			LoadFromSP ("tblTipoDocumentoSerie_clist_SelectByPostoAplicacaoData", refPosto, refAplicacao, data, tipo);
		}

		/// <summary>
		/// Takes no arguments, so LoadFromSP receives only the name.
		/// </summary>
		public void SelectRowAll1()
		{
			LoadFromSP ("tblTipoDocumentoSerie_clist_SelectRowAll1");
		}

		public void SelectRowByCodigo(String Codigo)
		{
			LoadFromSP("tblTipoDocumentoSerie_clist_SelectRowByCodigo", Codigo);
		}

		public void SelectRowByTipoDocumento( long TipoDocumento, long establecimento )
		{
			LoadFromSP("tblTipoDocumentoSerie_clist_SelectRowByTipoDocumento", TipoDocumento, establecimento);
		}

		/// <summary>
		/// The Activa variants add a DateTime after the establecimento value. The Tipo variants
		/// pass an Int32 Tipo in place of the long TipoDocumento.
		/// </summary>
		public void SelectRowByTipoDocumentoActiva( long TipoDocumento, long establecimento, DateTime data )
		{
			LoadFromSP("tblTipoDocumentoSerie_clist_SelectRowByTipoDocumentoActiva", TipoDocumento, establecimento, data);
		}

		public void SelectRowByTipoDocumentoTipo( Int32 Tipo, long establecimento )
		{
			LoadFromSP("tblTipoDocumentoSerie_clist_SelectRowByTipoDocumentoTipo", Tipo, establecimento);
		}

		public void SelectRowByTipoDocumentoTipoActiva( Int32 Tipo, long establecimento, DateTime data )
		{
			LoadFromSP("tblTipoDocumentoSerie_clist_SelectRowByTipoDocumentoTipoActiva", Tipo, establecimento, data);
		}
	}
}
