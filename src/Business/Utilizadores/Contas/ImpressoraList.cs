/*
 * Holds a collection of Impressora records on top of tblImpressoraList, and the CreateItem
 * override makes its items Impressora objects. IndexOf, IndexOfID and Contains all match items by
 * ID with a linear scan, not by reference. The static helpers GetByName and GetAll each create a
 * new list and fill it from the database.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Sige3.Business;

using QuabeLor.Strings;

using QuabeLor.Types.Enums2;

namespace QuabeLor.Business.Utilizadores.Contas {
    public class ImpressoraList : QuabeLor.Data.Sige3.tblImpressoraList<Impressora> {

        public ImpressoraList(Sige3Database db) : base(db) { }

        protected override Impressora CreateItem(Sige3Database database) {
            return new Impressora(database);
        }

        /// <summary>
        /// Each read builds a new List&lt;object&gt; snapshot, so items added to this list
        /// afterwards don't appear in a list already returned.
        /// </summary>
        public List<object> AsGeneric {
            get {
                return GetAsGeneric();
            }
        }

        private List<object> GetAsGeneric() {
            List<object> lst = new List<object>();
            for (int i = 0; i < this.Count; i++)
                lst.Add(this[i]);
            return lst;
        }

        public Impressora CreateItemInstance() {
            return new Impressora(Database);
        }

        /// <summary>
        /// Shallow copy: field references are copied, not the Impressora items themselves.
        /// </summary>
        public ImpressoraList Clone() {
            return (ImpressoraList)MemberwiseClone();
        }
        /// <summary>
        /// Matches by ID through IndexOf, so a different instance with the same ID counts as
        /// contained.
        /// </summary>
        public bool Contains(Impressora item) {
            return IndexOf(item) != -1;
        }

        /// <summary>
        /// A null or empty name returns null before any selection; otherwise it returns the first
        /// row found, or null.
        /// </summary>
        public static Impressora GetByName(QuabeLor.Data.Sige3.Sige3Database db, string Name) {
            ImpressoraList l = new ImpressoraList(db);
            if (String.IsNullOrEmpty(Name)) return null;


            l.SelectByName(Name);
            if (l.Count == 0) return null;
            return l[0];
        }

        public void SelectAll() {

            // Clears the current items before base.SelectAll loads every row into the list.
            this.Clear();
            base.SelectAll();
        }

        public int IndexOf(Impressora item) {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        /// <summary>
        /// Returns the index of the first item with this ID, or -1; the loop stops once a match is
        /// set, e.g. IDs [5,7,7] searched for 7 give 1.
        /// </summary>
        public int IndexOfID(long ID) {
            int i = -1;
            for (int t = 0; t < this.Count && i == -1; t++)
                if (this[t].ID == ID)
                    i = t;
            return i;
        }


        public static ImpressoraList GetAll(Sige3Database dB) {
            ImpressoraList l = new ImpressoraList(dB);
            l.SelectAll();
            return l;
        }
    }
}
