/*
 * Typed list over tblDebitosDirectosMovimentoPedidoFooter rows that adds one select method on top
 * of the base list.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;



namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblDebitosDirectosMovimentoPedidoFooterList<T> : DBEntityListBase<T, Sige3Database>
    where T : tblDebitosDirectosMovimentoPedidoFooter
    {
        #region Constructor
        public tblDebitosDirectosMovimentoPedidoFooterList(Sige3Database Database) : base(Database) { }
        #endregion

        #region List Functions
        
		/// <summary>
		/// Sends ID as the only argument to the footer routine named for processing; filling the
		/// list is left to LoadFromSP.
		/// </summary>
		public void SelectRowByProcessamento(long ID)
		{
			LoadFromSP("tblDebitosDirectosMovimentoPedidoFooter_clist_SelectRowByProcessamento", new object[] { ID });
		}
				#endregion
	}
}
