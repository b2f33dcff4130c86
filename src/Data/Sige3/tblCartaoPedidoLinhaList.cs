/*
 * Loads collections of entities derived from tblCartaoPedidoLinha through named stored procedures.
 * Each Select method passes a procedure name and a positional argument array to LoadFromSP of
 * DBEntityListBase. The methods return nothing, so callers read the loaded T items from the list
 * itself.
 */
using System;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Custom Stored Procedure: tblCartaoPedidoLinha
	/// Database: Sige3
	/// Last Update: 05-04-2016 15:33:14
	/// </summary>
	[Serializable]
	public abstract class tblCartaoPedidoLinhaList<T> : DBEntityListBase<T, Sige3Database> where T : tblCartaoPedidoLinha
	{
		public tblCartaoPedidoLinhaList(Sige3Database Database) : base(Database)
		{
		}

		 #region " Custom StoredProcedures "

		/// <summary>
		/// The argument array is positional and must match the procedure's parameter order.
		/// </summary>
		public void SelectByrefCartaoPedido(Int64 refCartaoPedido)
		{
			LoadFromSP("tblCartaoPedidoLinha_SelectByrefCartaoPedido", new object[] {refCartaoPedido});
		}

		/// <summary>
		/// The procedure is called with no arguments.
		/// </summary>
		public void SelectRowAll1()
		{
			LoadFromSP("tblCartaoPedidoLinha_clist_SelectRowAll1");
		}

		public void SelectRowByCartaoPedido(long refCartaoPedidoID)
		{
			LoadFromSP("tblCartaoPedidoLinha_clist_SelectRowByCartaoPedido", new object[]{refCartaoPedidoID});
		}

		public void SelectRowByCartaoPedidoTipo(long refCartaoPedidoID, int tipo)
		{
			// Two arguments are sent, order ID first and tipo second. Swapping them changes which
			// parameter each value binds to.
			LoadFromSP("tblCartaoPedidoLinha_clist_SelectRowByCartaoPedidoTipo", new object[]{refCartaoPedidoID, tipo});
		}

		public void SelectRowByCartaoPedidoUtilizadoresWithFoto(long refCartaoPedidoID)
		{
			LoadFromSP("tblCartaoPedidoLinha_clist_SelectRowByCartaoPedidoUtilizadoresWithFoto", new object[]{refCartaoPedidoID});
		}

		public void SelectRowByUtilizador(long refUtilizador)
		{
			LoadFromSP("tblCartaoPedidoLinha_clist_SelectRowByUtilizador", new object[]{refUtilizador});
		}

		public void SelectRowPendenteByUtilizador(long refUtilizador)
		{
			LoadFromSP("tblCartaoPedidoLinha_clist_SelectRowPendenteByUtilizador", new object[]{refUtilizador});
		}

		#endregion
	}
}
