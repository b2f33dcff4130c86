/*
 * Loads collections of corPostoDadosExtra entities, selected by a refPontoEntrega value or by a
 * posto ID, by handing a procedure name and one argument to LoadFromSP.
 */
using System;
using System.Runtime.CompilerServices;

using QuabeLor.Copyright;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class corPostoDadosExtraList<T> : DBEntityListBase<T, Sige3Database> where T : corPostoDadosExtra
	{
		public corPostoDadosExtraList(Sige3Database Database) : base(Database) {}


		#region Métodos Externos

		/// <summary>
		/// Unlike the other selector, this procedure name has no "_clist" segment.
		/// </summary>
		public void SelectByrefPontoEntrega(long refPontoEntrega) {
			LoadFromSP("corPostoDadosExtra_SelectByrefPontoEntrega", new object[]{refPontoEntrega});
		}


		public void SelectRowByPosto(long PostoID) {
			LoadFromSP("corPostoDadosExtra_clist_SelectRowByPosto", new object[]{PostoID});
		}

		#endregion // Métodos Externos


	}
}
