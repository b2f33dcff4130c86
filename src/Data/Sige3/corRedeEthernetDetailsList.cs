/*
 * Loads corRedeEthernetDetails entities by passing a single long, named ID here, to LoadFromSP
 * under the corRedeEthernetDetails_clist_SelectRowByRedeID procedure name.
 */
using System;
using System.Runtime.CompilerServices;

using QuabeLor.Copyright;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class corRedeEthernetDetailsList<T> : DBEntityListBase<T, Sige3Database> where T : corRedeEthernetDetails
	{
		#region Construtores

		public corRedeEthernetDetailsList(Sige3Database Database) : base(Database) {}

		#endregion // Construtores

		#region Métodos

		#region Métodos Externos

		public void SelectRowByRedeID(long ID) {
			LoadFromSP("corRedeEthernetDetails_clist_SelectRowByRedeID", new object[]{ID});
		}

		#endregion // Métodos Externos

		#endregion // Métodos
	}
}
