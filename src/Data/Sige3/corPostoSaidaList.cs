/*
 * Loads the corPostoSaida entities for one posto by passing the given postoid as the only argument
 * to LoadFromSP under the corPostoSaida_clist_SelectRowByPosto name.
 */
using System;
using System.Runtime.CompilerServices;

using QuabeLor.Copyright;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class corPostoSaidaList<T> : DBEntityListBase<T, Sige3Database> where T : corPostoSaida
	{
		#region Construtores

		public corPostoSaidaList(Sige3Database Database) : base(Database) {}

		#endregion // Construtores

		#region Métodos

		#region Métodos Externos

		public void SelectRowByPosto(long postoid) {
			LoadFromSP("corPostoSaida_clist_SelectRowByPosto", new object[]{postoid});
		}

		#endregion // Métodos Externos

		#endregion // Métodos
	}
}
