/*
 * Typed list of document-type rows that adds only a constructor over DBEntityListBase.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	[Serializable]
	public abstract class tblEntradaProdutoTipoDocumentoList<T> : DBEntityListBase<T, Sige3Database> where T : tblEntradaProdutoTipoDocumento
	{
		public tblEntradaProdutoTipoDocumentoList(Sige3Database Database) : base(Database)
		{
		}
	}
}
