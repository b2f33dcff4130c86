/*
 * Loads the corPostoModoPagamento entities for one posto by passing a single long, under the
 * corPostoModoPagamento_clist_SelectRowByPosto procedure name, to the LoadFromSP method inherited
 * from DBEntityListBase.
 */
using System;
using System.Runtime.CompilerServices;

using QuabeLor.Copyright;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class corPostoModoPagamentoList<T> : DBEntityListBase<T, Sige3Database> where T : corPostoModoPagamento
	{
		#region Construtores

		public corPostoModoPagamentoList(Sige3Database Database) : base(Database) {}

		#endregion // Construtores

		#region Métodos

		#region Métodos Externos

		public void SelectRowByPosto(long ID) {
			LoadFromSP("corPostoModoPagamento_clist_SelectRowByPosto", new object[]{ID});
		}

		#endregion // Métodos Externos

		#endregion // Métodos
	}
}
