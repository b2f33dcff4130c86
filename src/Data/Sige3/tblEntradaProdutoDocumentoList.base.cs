/*
 * Typed list of product-entry documents, filled through LoadFromSP by the referenced document or
 * by the referenced document type.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	[Serializable]
	public abstract class tblEntradaProdutoDocumentoList<T> : DBEntityListBase<T, Sige3Database> where T : tblEntradaProdutoDocumento
	{
		public tblEntradaProdutoDocumentoList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectByrefDocumento(long refDocumento)
		{
			// Loads the rows whose document reference matches the value passed in.
			LoadFromSP("tblEntradaProdutoDocumento_SelectByrefDocumento", refDocumento);
		}

		public void SelectByrefTipoDocumento(long refTipoDocumento)
		{
			// Same pattern as above, filtering on the document-type reference instead.
			LoadFromSP("tblEntradaProdutoDocumento_SelectByrefTipoDocumento", refTipoDocumento);
		}
	}
}
