/*
 * Loads lists of entities derived from tblCartaoPedidoProcessamentoLinha through LoadFromSP. The
 * entries can be selected by order line, by processing run, or with no filter. Results stay in the
 * list, because no method returns them.
 */
using System;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Custom Stored Procedure: tblCartaoPedidoProcessamentoLinha
	/// Database: Sige3
	/// Last Update: 05-04-2016 15:33:14
	/// </summary>
	[Serializable]
	public abstract class tblCartaoPedidoProcessamentoLinhaList<T> : DBEntityListBase<T, Sige3Database> where T : tblCartaoPedidoProcessamentoLinha
	{
		public tblCartaoPedidoProcessamentoLinhaList(Sige3Database Database) : base(Database)
		{
		}

		 #region " Custom StoredProcedures "

		/// <summary>
		/// The single Int64 argument is passed positionally to the named procedure.
		/// </summary>
		public void SelectByrefCartaoPedidoLinha(Int64 refCartaoPedidoLinha)
		{
			LoadFromSP("tblCartaoPedidoProcessamentoLinha_SelectByrefCartaoPedidoLinha", new object[] {refCartaoPedidoLinha});
		}

		public void SelectByrefCartaoPedidoProcessamento(Int64 refCartaoPedidoProcessamento)
		{
			LoadFromSP("tblCartaoPedidoProcessamentoLinha_SelectByrefCartaoPedidoProcessamento", new object[] {refCartaoPedidoProcessamento});
		}

		public void SelectRowAll1()
		{
			LoadFromSP("tblCartaoPedidoProcessamentoLinha_clist_SelectRowAll1");
		}

		/// <summary>
		/// This calls a different procedure from SelectByrefCartaoPedidoProcessamento, although
		/// both take one processing ID.
		/// </summary>
		public void SelectRowByPedidoProcessamento(long ProcID)
		{
			LoadFromSP("tblCartaoPedidoProcessamentoLinha_clist_SelectRowByPedidoProcessamento", new object[]{ProcID});
		}

		#endregion
	}
}
