/*
 * Typed list of tblMBReferenciaDocumento subclasses with three selectors, each of which fills the
 * list through LoadFromSP with one long argument.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	
	[Serializable]
	public abstract class tblMBReferenciaDocumentoList<T> : DBEntityListBase<T, Sige3Database> where T : tblMBReferenciaDocumento 
	{
		public tblMBReferenciaDocumentoList(Sige3Database Database) : base (Database)
		{
		}
		
		#region SelectCode
		
		public void SelectByrefDocumento(long refDocumento)
		{
			LoadFromSP("tblMBReferenciaDocumento_SelectByrefDocumento", new object[] {refDocumento});
		}
		
		/// <summary>
		/// Calls a different stored procedure from SelectByrefDocumento, although both take a
		/// single long.
		/// </summary>
		public void SelectRowByDocumento(long Documento)
		{
			LoadFromSP("tblMBReferenciaDocumento_clist_SelectRowByDocumento", new object[] {Documento});
		}
		
		public void SelectRowByReferencia(long Referencia)
		{
			LoadFromSP("tblMBReferenciaDocumento_clist_SelectRowByReferencia", new object[] {Referencia});
		}
		#endregion
		
	}
}
