/*
 * A database-backed list of IvaPT records whose lookups compare by ID, with a static helper that
 * loads every row.
 */
using System;
using System.Collections.Generic;

using QuabeLor.Data;
using QuabeLor.Types;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Taxes.IVA;

namespace QuabeLor.Business.Taxes.Iva
{
    public class IvaPTList : tblIvaPTList<IvaPT>
    {
        public IvaPTList(Sige3Database db) : base(db) { }
        protected override IvaPT CreateItem(Sige3Database database)
        {
            return new IvaPT(database);
        }

        public List<object> AsGeneric { get { return GetAsGeneric(); } }

        /// <summary>
        /// Returns a new list of the same items on every call.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> ret = new List<object>();
            for (int i = 0; i < Count; i++) ret.Add(this[i]);
            return ret;
        }

        public IvaPTList Clone() { return (IvaPTList)this.MemberwiseClone(); }
        /// <summary>
        /// Contains relies on IndexOf, so an item counts as present when any element shares its ID,
        /// and null is never present.
        /// </summary>
        public bool Contains(IvaPT item) { return !(this.IndexOf(item) == -1); }

        public int IndexOfID(long ID)
        {
            int ret = -1;
            // Returns the index of the first item with the given ID, or -1 when none matches.
            for (int i = 0; i < this.Count && ret == -1; i++) if (this[i].ID == ID) ret = i;
            return ret;
        }

        public int IndexOf(IvaPT item)
        {
            if (item == null) return -1;
            else return IndexOfID(item.ID);
        }

        //-------------
        // Data access
        //-------------
        public static IvaPTList SelectAll(Sige3Database dB)
        {
            IvaPTList list = new IvaPTList(dB);
            list.SelectAll();
            return list;
        }

    }
}
