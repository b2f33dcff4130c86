using System;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Custom Stored Procedure: tblCartaoPedidoProcessamento
	/// Database: Sige3
	/// Last Update: 05-04-2016 15:33:14
	/// </summary>
	[Serializable]
	public abstract class tblCartaoPedidoProcessamentoList<T> : DBEntityListBase<T, Sige3Database> where T : tblCartaoPedidoProcessamento
	{
		public tblCartaoPedidoProcessamentoList(Sige3Database Database) : base(Database)
		{
		}

		 #region " Custom StoredProcedures "

		/// <summary>
		/// This loads the processing runs that belong to one card request.
		/// </summary>
		public void SelectByrefCartaoPedido(Int64 refCartaoPedido)
		{
			LoadFromSP("tblCartaoPedidoProcessamento_SelectByrefCartaoPedido", new object[] {refCartaoPedido});
		}

		public void SelectRowAll1()
		{
			LoadFromSP("tblCartaoPedidoProcessamento_clist_SelectRowAll1");
		}
		#endregion
	}
}
