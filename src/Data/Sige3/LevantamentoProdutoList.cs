/*
 * Loads collections of LevantamentoProduto rows through DBViewBase. Each Select method only passes
 * a procedure name and an array of positional arguments to LoadFromSP.
 */
using System;
using System.Runtime.CompilerServices;

using QuabeLor.Copyright;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class LevantamentoProdutoList<T> : DBViewBase<T, Sige3Database> where T : LevantamentoProduto
	{
		#region Construtores

		public LevantamentoProdutoList(Sige3Database Database) : base(Database) {}

		#endregion // Construtores

		#region Métodos

		#region Métodos Externos

		/// <summary>
		/// Passes an empty argument array rather than null.
		/// </summary>
		public void SelectAll() {
			LoadFromSP("LevantamentoProduto_clist_SelectAll", new object[]{});
		}

		/// <summary>
		/// The dates go into the array as datai then dataf, so swapping the parameters here swaps
		/// them for the procedure too.
		/// </summary>
		public void SelectByDatas(DateTime datai,  DateTime dataf) {
			LoadFromSP("LevantamentoProduto_clist_SelectByDatas", new object[]{datai, dataf});
		}

		public void SelectByDatasUtilizador(DateTime datai,  DateTime dataf, long Utilizador) {
			LoadFromSP("LevantamentoProduto_clist_SelectByDatasUtilizador", new object[]{datai, dataf, Utilizador});
		}

		#endregion // Métodos Externos

		#endregion // Métodos
	}
}
