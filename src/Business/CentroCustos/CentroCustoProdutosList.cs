/*
 * List of links between cost centres and products. A list can be filled with all rows or with one
 * product's rows. Items are found by row ID, by instance (compared through ID) or by cost-centre
 * ID. CreateItem lets the base list build a CentroCustoProdutos for each loaded row.
 */
using System;
using System.Collections.Generic;

using QuabeLor.Data.Sige3;
using QuabeLor.Data;

using QuabeLor.Types;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.CentroCustos
{
    public class CentroCustoProdutosList : tblCentroCustoProdutosList<CentroCustoProdutos>
    {
        #region / .ctor /

        /// <summary>
        /// Creates a new instance of this class
        /// </summary>
        /// <param name="db">QuabeLor.Data.Sige3.Sige3Database</param>
        public  CentroCustoProdutosList(Sige3Database db)
            : base(db)
        {
        }
        #endregion / .ctor /

        #region / Properties /

        /// <summary>
        /// Builds a new List&lt;object&gt; on every read by copying item references.
        /// </summary>
        public List<object> AsGeneric { get { return GetAsGeneric(); } }

        private List<object> GetAsGeneric()
        {
            List<object> list = new List<object>();
            for (int i = 0; i < base.Count; i++) list.Add(base[i]);
            return list;
        }
        #endregion / Properties /

        #region / Methods /

        #region Template methods /

        protected override CentroCustoProdutos CreateItem(Sige3Database database)
        {
            return new CentroCustoProdutos(database);
        }

        public CentroCustoProdutosList Clone()
        {
            // MemberwiseClone is shallow: every reference-type field, including any collection
            // storage the base list keeps in a field, is shared with the original.
            // CartaoHistoricoList.Clone, by contrast, copies items into a new list.
            return (CentroCustoProdutosList)this.MemberwiseClone();
        }
        #endregion Template methods /

        #region / List methods /

        #region / Contains /
        public bool Contains(CentroCustoProdutos item)
        {
            return IndexOf(item) != -1;
        }
        #endregion / Contains /

        #region / IndexOf /

        /// <summary>
        /// Linear scan that stops at the first ID match and returns -1 when absent.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int result = -1;
            for (int i = 0; i < this.Count && result == -1; i++)
                if (this[i].ID == ID) result = i;

            return result;
        }

        /// <summary>
        /// Null gives -1; otherwise the search is by the item's ID, not its reference.
        /// </summary>
        public int IndexOf(CentroCustoProdutos item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }
        #endregion / IndexOf /
        #endregion / List methods /

        #region / Select methods /

        public static CentroCustoProdutosList SelectAll(Sige3Database db)
        {
            CentroCustoProdutosList ls = new CentroCustoProdutosList(db);
            ls.SelectAll();
            return ls;
        }

        /// <summary>
        /// Hides the base SelectAll with new and simply forwards to it, so a call through a
        /// base-typed reference runs the same code.
        /// </summary>
        public new void SelectAll()
        {
            base.SelectAll();
        }

        #endregion / Select methods /
        #endregion / Methods /

        /// <summary>
        /// Fills a new list with one product's rows through SelectRowByProduto on the application
        /// database.
        /// </summary>
        public static CentroCustoProdutosList GetByProdutoID(Int64 id)
        {
            CentroCustoProdutosList ls = new CentroCustoProdutosList(Sige3AppBase.Database);
            ls.SelectRowByProduto(id);
            return ls;
        }

        /// <summary>
        /// Index of the first row linked to the given cost centre, or -1 when none is.
        /// </summary>
        public int IndexOfCentroCustoID(Int64 centroid)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (centroid == this[i].refCentroCusto) return i ;
            }
            return -1;
        }
    }
}
