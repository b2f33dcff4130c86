/*
 * Offers three lookups that fill a list of tblReferenciaUtilizador subclass rows, each passing one
 * argument to LoadFromSP under a fixed name; SelectRowByReferencia is the only one keyed by a
 * String rather than an Int64.
 */
using System;

namespace QuabeLor.Data.Sige3 {
	[Serializable]
	public abstract class tblReferenciaUtilizadorList<T> : DBEntityListBase<T, Sige3Database> where T : tblReferenciaUtilizador {

		#region Constructors

		public tblReferenciaUtilizadorList(Sige3Database Database) : base(Database) {

		}

		#endregion

		public void SelectByrefUtilizador(Int64 refUtilizador) {
			LoadFromSP("tblReferenciaUtilizador_SelectByrefUtilizador", new Object[] { refUtilizador});
		}

		public void SelectRowByReferencia(String referencia) {
			LoadFromSP("tblReferenciaUtilizador_clist_SelectRowByReferencia", new Object[] { referencia });
		}

		public void SelectRowByUtilizadorActivo(Int64 userid) {
			LoadFromSP("tblReferenciaUtilizador_clist_SelectRowByUtilizadorActivo", new Object[] { userid });
		}
	}

}
