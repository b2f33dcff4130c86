/*
 * Loads logForcaActualizacao entities through the one selector below, which calls LoadFromSP with
 * the procedure name and no arguments.
 */
using System;
using System.Runtime.CompilerServices;

using QuabeLor.Copyright;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class logForcaActualizacaoList<T> : DBEntityListBase<T, Sige3Database> where T : logForcaActualizacao
	{
		#region Construtores

		public logForcaActualizacaoList(Sige3Database Database) : base(Database) {}

		#endregion // Construtores

		#region Métodos

		#region Métodos Externos

		/// <summary>
		/// Passes an empty argument array, since this procedure name takes no filter from the
		/// caller.
		/// </summary>
		public void SelectRowNotActualizados() {
			LoadFromSP("logForcaActualizacao_clist_SelectRowNotActualizados",new object[] { });
		}

		#endregion // Métodos Externos

		#endregion // Métodos
	}
}
