/*
 * Loads customTerceiroValoresDivida rows through DBViewBase, either all of them or those selected
 * with an int tolerancia. Each method hands a procedure name and its arguments to LoadFromSP.
 */
using System;
using System.Runtime.CompilerServices;

using QuabeLor.Copyright;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class customTerceiroValoresDividaList<T> : DBViewBase<T, Sige3Database> where T : customTerceiroValoresDivida
	{
		#region Construtores

		public customTerceiroValoresDividaList(Sige3Database Database) : base(Database) {}

		#endregion // Construtores

		#region Métodos

		#region Métodos Externos

		/// <summary>
		/// Sends an empty argument array.
		/// </summary>
		public void SelectAll() {
			LoadFromSP("customTerceiroValoresDivida_clist_SelectAll", new object[]{});
		}

		/// <summary>
		/// The int is passed unchanged as the only argument.
		/// </summary>
		public void SelectRowByTolerancia(int tolerancia) {
			LoadFromSP("customTerceiroValoresDivida_clist_SelectRowByTolerancia", new object[]{tolerancia});
		}

		#endregion // Métodos Externos

		#endregion // Métodos
	}
}
