/*
 * Loads dashboard stock rows for a tblDashboardStock subtype. Each method picks one stored
 * procedure by name and passes its arguments through the inherited LoadFromSP.
 */
using System;

using System.Data.SqlClient;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Built on DBViewBase rather than DBEntityListBase, which the other lists here use, and it
    /// adds only query methods.
    /// </summary>
    [Serializable]
    public abstract class tblDashboardStockList<T> : DBViewBase<T, Sige3Database> where T : tblDashboardStock
    {
        #region Construtor

        public tblDashboardStockList(Sige3Database Database)
            : base(Database)
        {
        }

        #endregion

        #region Methods

        public void DezMaisStock(long ID) 
        {
            LoadFromSP("tblDashboardStock_clist_DezMaisStock", new object[] { ID}); 
        }

        public void DezMaisVendidos(long ID) 
        {
            LoadFromSP("tblDashboardStock_clist_DezMaisVendidos", new object[] { ID}); 
        }

        public void DezMenosStock(long ID) 
        {
            LoadFromSP("tblDashboardStock_clist_DezMenosStock", new object[] { ID}); 
        }

        public void MaisCaroMaisBarato() 
        {
            // This is the one query here with no filter, so it passes an empty array rather than
            // null.
            LoadFromSP("tblDashboardStock_clist_MaisCaroMaisBarato", new object[0]); 
        }

        #endregion

    }
}
