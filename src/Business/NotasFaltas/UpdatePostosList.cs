/*
 * Typed collection of UpdatePostos records. CreateItem lets the base list build each loaded row as
 * an UpdatePostos, static helpers create and fill a list from a database, and the lookup helpers
 * match items by ID rather than by reference, so a separately loaded copy of a record is still
 * found.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.NotasFaltas
{
    public class UpdatePostosList : tblUpdatePostosList<UpdatePostos>
    {
        #region Construtor

        public UpdatePostosList(Sige3Database db) : base(db) { }

        #endregion

        /// <summary>
        /// Builds a new List&lt;object&gt; on every read by copying the current items, so later
        /// changes to this list don't show in a copy already taken.
        /// </summary>
        public List<Object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        private List<Object> GetAsGeneric()
        {
            List<Object> temp = new List<object>();
            for (int i = 0; i < this.Count; i++) temp.Add(this[i]);
            return temp;
        }

        /// <summary>
        /// Shallow copy via MemberwiseClone; the items themselves are not duplicated.
        /// </summary>
        public UpdatePostosList Clone()
        {
            return ((UpdatePostosList)MemberwiseClone());
        }

        public bool Contains(UpdatePostos item)
        {
            return (IndexOf(item) != -1);
        }

        /// <summary>
        /// Linear scan that stops at the first item with this ID and gives -1 when none matches;
        /// with duplicate IDs the lowest index wins.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int index = -1;

            for (int i = 0; i < Count && index == -1; i++)
                if (this[i].ID == ID) index = i;

            return index;
        }

        /// <summary>
        /// Null gives -1; otherwise the match is by ID.
        /// </summary>
        public int IndexOf(UpdatePostos item)
        {
            if (item == null) return -1;
            else return IndexOfID(item.ID);
        }
        public static UpdatePostosList SelectAll(Sige3Database db)
        {
            UpdatePostosList list = new UpdatePostosList(db);
            list.SelectAll();
            return list;
        }

        /// <summary>
        /// Vai buscar uma lista com todos os "UpdatePostos" ordenada por data.
        /// </summary>
        /// <returns>Lista com todos os "UpdatePostos" ordenada por data</returns>
        public static UpdatePostosList SellectAllOrderByDataDesc()
        {
            UpdatePostosList list = new UpdatePostosList(Sige3AppBase.Database);
            list.SelectAllOrderByDataDesc();
            return list;
        }

        protected override UpdatePostos CreateItem(Sige3Database database)
        {
            return new UpdatePostos(database);
        }

        /// <summary>
        /// Same as SelectAll on Sige3AppBase.Database.
        /// </summary>
        public static UpdatePostosList GetAll()
        {
            return SelectAll(Sige3AppBase.Database);
        }
    }
}
