/*
 * Loads the corPostoSala entities for one posto by passing postoid as the sole argument to
 * LoadFromSP under the corPostoSala_clist_SelectRowByPosto name.
 */
using System;
using System.Runtime.CompilerServices;

using QuabeLor.Copyright;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class corPostoSalaList<T> : DBEntityListBase<T, Sige3Database> where T : corPostoSala
	{
		#region Construtores

		public corPostoSalaList(Sige3Database Database) : base(Database) {}

		#endregion // Construtores

		#region Métodos

		#region Métodos Externos

		public void SelectRowByPosto(long postoid) {
			LoadFromSP("corPostoSala_clist_SelectRowByPosto", new object[]{postoid});
		}

		#endregion // Métodos Externos

		#endregion // Métodos
	}
}
