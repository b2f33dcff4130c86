/*
 * Loads lists of product entry document types and picks the default one. GetAll returns every
 * type, and GetDefaultEntrada scans a full load for the type whose Tipo is 0.
 */
using QuabeLor;
using QuabeLor.Types;
using QuabeLor.Data;
using System.Data.SqlClient;
using QuabeLor.Data.Sige3;
using QuabeLor.Business;
using QuabeLor.Business.Entidades;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.EntradaProdutoTipoDocumentos
{
	public class EntradaProdutoTipoDocumentoList : tblEntradaProdutoTipoDocumentoList<EntradaProdutoTipoDocumento>
	{
		public EntradaProdutoTipoDocumentoList(Sige3Database db) : base(db) { }
		protected override EntradaProdutoTipoDocumento CreateItem(Sige3Database database)
		{
            return new EntradaProdutoTipoDocumento(database);
		}
        public static EntradaProdutoTipoDocumentoList GetAll()
        {
            EntradaProdutoTipoDocumentoList lst = new EntradaProdutoTipoDocumentoList(Sige3AppBase.Database);
            lst.SelectAll();
            return lst;
        }
        /// <summary>
        /// Returns the ID of the entry Find yields for Tipo 0, or 0 when no type has Tipo 0, so
        /// callers get 0 rather than null.
        /// </summary>
        internal static long GetDefaultEntrada()
        {
            EntradaProdutoTipoDocumentoList lst = new EntradaProdutoTipoDocumentoList(Sige3AppBase.Database);
            lst.SelectAll();
            EntradaProdutoTipoDocumento d = lst.Find ( p => p.Tipo == 0);
            if (d != null)
                return d.ID;
            return 0;
        }
    }
}
