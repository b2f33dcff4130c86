/*
 * Loads lists of entities derived from tblCartaoPedido by calling LoadFromSP with a procedure name
 * and, where needed, a one-item argument array. Results stay in the list, because no method
 * returns them.
 */
using System;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Custom Stored Procedure: tblCartaoPedido
	/// Database: Sige3
	/// Last Update: 01-04-2016 15:29:32
	/// </summary>
	[Serializable]
	public abstract class tblCartaoPedidoList<T> : DBEntityListBase<T, Sige3Database> where T : tblCartaoPedido
	{
		public tblCartaoPedidoList(Sige3Database Database) : base(Database)
		{
		}

		 #region " Custom StoredProcedures "

		public void SelectRowAll1()
		{
			LoadFromSP("tblCartaoPedido_clist_SelectRowAll1");
		}

		/// <summary>
		/// ID is boxed into a one-item array as the procedure's only argument.
		/// </summary>
		public void SelectRowByCartaoPedido(long ID )
		{
			LoadFromSP("tblCartaoPedido_clist_SelectRowByCartaoPedido", new object[] {ID});
		}

		public void SelectRowByEstado(int estado)
		{
			LoadFromSP("tblCartaoPedido_clist_SelectRowByEstado", new object[]{estado});
		}

		public void SelectRowByPedidosAndProcessados()
		{
			LoadFromSP("tblCartaoPedido_clist_SelectRowByPedidosAndProcessados");
		}
		#endregion
	}
}
