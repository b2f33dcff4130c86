/*
 * Typed list over tblCopierProduto rows. Each public method only chooses a routine name and its
 * argument array; the loading itself is left to LoadFromSP in the base class.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    [Serializable]
    public abstract class tblCopierProdutoList<T> : DBEntityListBase<T, Sige3Database>
    where T : tblCopierProduto
    {
        #region Constructor
        public tblCopierProdutoList(Sige3Database Database) : base(Database) { }
        #endregion

        #region List Functions

        public void SelectByrefCopier(long refCopier)
        {
            LoadFromSP("tblCopierProduto_SelectByrefCopier", new object[] { refCopier });
        }

        public void SelectByrefProduto(long refProduto)
        {
            LoadFromSP("tblCopierProduto_SelectByrefProduto", new object[] { refProduto });
        }

        /// <summary>
        /// The routine takes no arguments, so an empty array is passed rather than null.
        /// </summary>
        public void SelectRowAll1()
        {
            LoadFromSP("tblCopierProduto_clist_SelectRowAll1", new object[0]);
        }

        /// <summary>
        /// The parameter named ID is passed as the only argument of the by-copier routine.
        /// </summary>
        public void SelectRowByCopier(long ID)
        {
            LoadFromSP("tblCopierProduto_clist_SelectRowByCopier", new object[] { ID });
        }

        public void SelectRowByProdutoID(long ProdutoID)
        {
            LoadFromSP("tblCopierProduto_clist_SelectRowByProdutoID", new object[] { ProdutoID });
        }
        #endregion

    }
}
