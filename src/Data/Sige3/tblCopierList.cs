/*
 * Typed list over tblCopier rows. Each of its three select methods passes a fixed routine name and
 * an argument array to the base LoadFromSP.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblCopierList<T> : DBEntityListBase<T, Sige3Database>
    where T : tblCopier
    {
        #region Constructor
        public tblCopierList(Sige3Database Database) : base(Database) { }
        #endregion

        #region List Functions

		public void SelectByrefProduto(long refProduto)
		{
			LoadFromSP("tblCopier_SelectByrefProduto", new object[] { refProduto });
		}

		/// <summary>
		/// The routine takes no arguments, so an empty array is passed rather than null.
		/// </summary>
		public void SelectRowAll1()
		{
			LoadFromSP("tblCopier_clist_SelectRowAll1", new object[0]);
		}

		public void SelectRowByProdutoID(long ProdutoID)
		{
			LoadFromSP("tblCopier_clist_SelectRowByProdutoID", new object[] { ProdutoID });
		}
		#endregion
	}
}
