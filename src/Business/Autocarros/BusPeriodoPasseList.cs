/*
 * List of links between bus passes, identified by product, and bus periods. The period and pass
 * selectors load every row with SelectRowAll1 and then drop non-matching entries in memory, while
 * the product selectors use the base row queries. When the list was built with a user, selectors
 * stamp that user onto each loaded item. SaveAll rewrites one pass's links by soft-deleting the
 * current ones and inserting one per period.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor;
using QuabeLor.Strings;
using QuabeLor.Data;
using QuabeLor.Business;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Types;
using QuabeLor;
using QuabeLor.Sige3.Business;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Produtos;
namespace QuabeLor.Business.Autocarros
{
    public class BusPeriodoPasseList : tblBusPeriodoPasseList<BusPeriodoPasse>
    {
        /// <summary>
        /// Set only by the two-argument constructor; when it is null, SetUtilizador leaves items
        /// untouched.
        /// </summary>
        private Utilizador _ut;
        public BusPeriodoPasseList(Sige3Database db)
            : base(db)
        {
        }
        public BusPeriodoPasseList(Sige3Database db, Utilizador ut)
            : base(db)
        {
            _ut = ut;

        }
        public Utilizador Utilizador
        {
            get { return _ut; }
        }

        /// <summary>
        /// Called after each selector that loads rows except SelectByPassePeriodo, so items loaded
        /// by that one never get the list's user.
        /// </summary>
        private void SetUtilizador()
        {
            if (_ut == null)
                return;
            for (int i = 0; i < Count; i++)
            {
                this[i].Utilizador = _ut;
            }
        }

        public List<object> AsGeneric
        {
            get
            {
                return GetAsGeneric();
            }
        }
        /// <summary>
        /// Copies the items into a new list of object, so changes to the returned list do not touch
        /// this one.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> lst = new List<object>();
            for (int i = 0; i < Count; i++)
                lst.Add(this[i]);
            return lst;
        }
        public BusPeriodoPasseList Clone()
        {
            return (BusPeriodoPasseList)MemberwiseClone();
        }
        /// <summary>
        /// Matches by ID through IndexOf, not by reference, so a different instance with the same
        /// ID counts as contained.
        /// </summary>
        public bool Contains(BusPeriodoPasse item)
        {
            return IndexOf(item) != -1;
        }
        public void SelectAll()
        {
            SelectRowAll1();
            SetUtilizador();
        }
        /// <summary>
        /// A null period returns without loading or clearing, so any previous contents stay in
        /// place. The loop runs backwards so RemoveAt keeps the unvisited indices valid.
        /// </summary>
        public void SelectByPeriodo(BusPeriodo bp)
        {
            if (bp == null)
                return;

            SelectRowAll1();
            for (int i = Count - 1; i >= 0; i--)
            {
                if (this[i].refBusPeriodo != bp.ID)
                    RemoveAt(i);
            }
            SetUtilizador();
        }
        public void SelectByPasse(BusPasse bp)
        {
            if (bp == null)
                return;

            SelectRowAll1();
            for (int i = Count - 1; i >= 0; i--)
            {
                // Links are matched against the pass's ProdutoID through refProduto.
                if (this[i].refProduto != bp.ProdutoID)
                    RemoveAt(i);
            }
            SetUtilizador();
        }
        /// <summary>
        /// Linear scan that stops at the first match; it returns -1 when no item has that ID.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int iResult = -1;
            for (int i = 0; ((i < this.Count) && (iResult == -1)); i++)
                if (this[i].ID == ID)
                    iResult = i;
            return iResult;
        }
        public int IndexOf(BusPeriodoPasse item)
        {
            if (item == null)
                return -1;
            else
                return IndexOfID(item.ID);
        }
        public static BusPeriodoPasseList SelectAll(Sige3Database db)
        {
            BusPeriodoPasseList list = new BusPeriodoPasseList(db);
            list.SelectAll();
            return list;
        }

        internal static BusPeriodoPasseList SelectByPasse(Sige3Database dB, BusPasse busPasse)
        {
            BusPeriodoPasseList list = new BusPeriodoPasseList(dB);
            list.SelectByPasse(busPasse);
            return list;
        }

        /// <summary>
        /// Reloads the pass's links into this list, marks each one deleted and saves it, then
        /// inserts a new link for each given period. Old IDs are never reused: for example,
        /// replacing {A} with {A,B} leaves the old A row deleted and adds new rows for A and B.
        /// </summary>
        public void SaveAll(BusPeriodoList busPeriodoList, BusPasse busPasse)
        {
            this.SelectByPasse(busPasse);
            BusPeriodoPasse temp;
            for (int i = 0; i < this.Count; i++)
            {
                this[i].deleted = Deleteds.Deleted;
                this[i].Update();
            }

            for (int i = 0; i < busPeriodoList.Count; i++)
            {
                temp = new BusPeriodoPasse(Sige3AppBase.Database);
                // InsertTemp runs before any field is set; the Update that follows stores the
                // product, the period and the not-deleted flag on that row.
                temp.InsertTemp();
                temp.refProduto = busPasse.ProdutoID;
                temp.refBusPeriodo = busPeriodoList[i].ID;
                temp.deleted = Deleteds.NotDeleted;
                temp.Update();
            }
        }

        public void SelectByProduto(Produto FilterPasse)
        {
            if (FilterPasse == null)
                return;
            base.SelectRowByProduto(FilterPasse.ID);
            SetUtilizador();
        }
        public void SelectByProdutoID(long id)
        {
            base.SelectRowByProduto(id);
            SetUtilizador();
        }

        internal void SelectByPassePeriodo(long passeid, long periodoid)
        {
            base.SelectRowByProdutoPeriodo(passeid, periodoid);
        }
        /// <summary>
        /// Returns the first matching link, or null when none exists; the returned item carries no
        /// user.
        /// </summary>
        public static BusPeriodoPasse Select(Sige3Database db, long passeid, long periodoid)
        {
            BusPeriodoPasseList list = new BusPeriodoPasseList(db);
            list.SelectByPassePeriodo(passeid, periodoid);
            if (list.Count == 0) return null;
            else return list[0];
        }

        protected override BusPeriodoPasse CreateItem(Sige3Database database)
        {
            return new BusPeriodoPasse(database);
        }

        #region CacheLists
        /// <summary>
        /// A null product gives an empty list, not null.
        /// </summary>
        public static BusPeriodoPasseList GetByProduto(Produto Item)
        {
            BusPeriodoPasseList list = new BusPeriodoPasseList(Sige3AppBase.Database);
            if (Item == null) return list;
            list.SelectByProdutoID(Item.ID);
            return list;
        }
        #endregion
    }
}
