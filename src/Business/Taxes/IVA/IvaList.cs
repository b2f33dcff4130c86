/*
 * A database-backed list of Iva records, with lookups that compare by IvaID and static helpers
 * that load all rates or the first one matching a code.
 */
using System;
using System.Collections.Generic;

using QuabeLor.Types;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Taxes.IVA
{
    public class IvaList : tblIvaList<Iva>
    {
        public IvaList(Sige3Database db) : base(db) { }
        protected override Iva CreateItem(Sige3Database database)
        {
            return new Iva(database);
        }

        public System.Collections.Generic.List<object> AsGeneric { get { return GetAsGeneric(); } }

        /// <summary>
        /// Builds a new list of the items on each call, so adding to or removing from it does not
        /// change this list.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> ret = new List<object>();
            for (int i = 0; i < Count; i++) ret.Add(this[i]);
            return ret;
        }

        public IvaList Clone() { return (IvaList)this.MemberwiseClone(); }
        /// <summary>
        /// Items are matched by IvaID, so Contains finds a different instance that has the same ID.
        /// </summary>
        public bool Contains(Iva item) { return !(this.IndexOf(item) == -1); }

        public int IndexOfID(long ID)
        {
            int ret = -1;
            // A linear scan that stops at the first match and returns -1 when none is found.
            for (int i = 0; i < this.Count && ret == -1; i++) if (this[i].IvaID == ID) ret = i;
            return ret;
        }

        public int IndexOf(Iva item)
        {
            if (item == null) return -1;
            else return IndexOfID(item.IvaID);
        }

        public void SelectByTipoLocal(string TipoLocal)
        {
            this.SelectRowByTipoLocal(TipoLocal);
        }

        public void SelectByTax(double tax)
        {
            this.SelectRowByTax(tax);
        }

        //-------------
        // Data access
        //-------------
        public static IvaList SelectAll(Sige3Database dB)
        {
            IvaList list = new IvaList(dB);
            list.SelectAll();
            return list;
        }

        //---------
        // STORED
        //---------
        public static Iva GetByCodigo(string p)
        {
            // Uses the application's shared database and returns the first matching row, or null
            // when there is none.
            IvaList list = new IvaList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelectByCodigo(p);
            if (list.Count > 0) return list[0];
            else return null;
        }
    }
}
