/*
 * Declares the list type for tblDebitosDirectosMovimentoPedido entities, adding one query that
 * hands a processing ID to a stored procedure through LoadFromSP.
 */
using System;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblDebitosDirectosMovimentoPedidoList<T> : DBEntityListBase<T, Sige3Database> where T : tblDebitosDirectosMovimentoPedido
    {
        public tblDebitosDirectosMovimentoPedidoList(Sige3Database Database) : base(Database) { }

		public void SelectRowByProcessamento(Int64 ID)
        {
			this.LoadFromSP("tblDebitosDirectosMovimentoPedido_clist_SelectRowByProcessamento", ID);
		}
	}
}
