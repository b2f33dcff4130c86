/*
 * Lists user payment references and finds them by user or by reference number.
 */
using System;
using System.Data.SqlClient;

using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Utilizadores.MB
{
	public class ReferenciaUtilizadorList : tblReferenciaUtilizadorList<ReferenciaUtilizador>
	{
		public ReferenciaUtilizadorList(Sige3Database database)
			: base(database)
		{

		}

		protected override ReferenciaUtilizador CreateItem(Sige3Database database)
		{
			// Items are created on Sige3AppBase.Database, not on the database passed in.
			return new ReferenciaUtilizador(Sige3AppBase.Database);
		}

		public static ReferenciaUtilizadorList GetByUtilizador(Utilizador user)
		{
			ReferenciaUtilizadorList res = new ReferenciaUtilizadorList(Sige3AppBase.Database);
			res.SelectByrefUtilizador(user.ID);
			return res;
		}
		public static ReferenciaUtilizadorList GetByUtilizadorID(long userid)
		{
			ReferenciaUtilizadorList res = new ReferenciaUtilizadorList(Sige3AppBase.Database);
			res.SelectByrefUtilizador(userid);
			return res;
		}
		public Int32 IndexOfReferencia(string referencia)
		{
			for (int i = 0; i < this.Count; i++)
			{
				// Uses an exact, case-sensitive string match and returns the first index, or -1
				// when none matches.
				if (this[i].Referencia == referencia) return i;
			}
			return -1;
		}
		internal static ReferenciaUtilizador GetByReferencia(string referencia)
		{
			ReferenciaUtilizadorList list = new ReferenciaUtilizadorList(Sige3AppBase.Database);
			list.SelectByReferencia(referencia);
			// Returns null when no row has this reference, and the first row otherwise.
			if (list.Count == 0) return null;
			return list[0];
		}

		private void SelectByReferencia(string referencia)
		{
			SelectRowByReferencia(referencia);
		}
	}
}
