/*
 * Typed, in-memory list of Ano records loaded from the Sige3 database. The static loaders create a
 * list on the given or application-wide database and fill it through the inherited SelectAll, and
 * SelectByNome narrows that result in memory. Lookups and membership are by record ID through a
 * linear scan, not by object reference, so any two Ano objects with the same ID count as the same
 * item.
 */
using QuabeLor.Data.Sige3;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuabeLor.Business.NotasFaltas
{
    public class AnoList : Data.Sige3.tblAnoList<Ano>
    {
        public AnoList(Sige3Database db)
            : base(db)
        {
        }

        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        /// <summary>
        /// Builds a new untyped list on every call, so changes to the result do not add or remove
        /// list items.
        /// </summary>
        private List<object> GetAsGeneric()
        {
            List<object> list = new List<object>();
            for (int i = 0; i < Count; i++)
                list.Add(this[i]);
            return list;
        }

        /// <summary>
        /// MemberwiseClone is a shallow copy: reference fields of the clone point to the same
        /// objects as the original's.
        /// </summary>
        public new AnoList Clone()
        {
            return (AnoList)this.MemberwiseClone();
        }

        public bool Contains(Ano item)
        {
            return !(IndexOf(item) == -1);
        }

        /// <summary>
        /// Returns the index of the first item with this ID, or -1; with duplicate IDs the later
        /// ones are never reached.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int Result = -1;
            for (int i = 0; i < Count && Result == -1; i++)
                if (this[i].ID == ID) Result = i;
            return Result;
        }

        public int IndexOf(Ano item)
        {
            if (item == null)
                return -1;
            else
                return IndexOfID(item.ID);
        }

        public static AnoList SelectAll(Sige3Database db)
        {
            AnoList lista = new AnoList(db);
            lista.SelectAll();
            return lista;
        }

        /// <summary>
        /// Loads every row and then filters in memory. The match ignores case and outer spaces, so
        /// " ano 1 " matches "ANO 1".
        /// </summary>
        public void SelectByNome(string nome)
        {
            SelectAll();
            RemoveAll(a => a.Nome.Trim().ToUpper() != nome.Trim().ToUpper());
        }

        /// <summary>
        /// Returns null when no name matches, and the first match when several do.
        /// </summary>
        public static Ano GetByNome(string Nome)
        {
            AnoList lista = new AnoList(Sige3.Business.Sige3AppBase.Database);
            lista.SelectByNome(Nome);
            return lista.FirstOrDefault();
        }

        /// <summary>
        /// Searches only the items already loaded in this list and does not query the database.
        /// </summary>
        internal Ano GetByIDCached(long p)
        {
            var x = IndexOfID(p);
            if (x == -1)
                return null;
            return this[x];
        }

        protected override Ano CreateItem(Sige3Database database)
        {
            return new Ano(database);
        }

        public static AnoList GetAll()
        {
            return SelectAll(Sige3.Business.Sige3AppBase.Database);
        }
    }
}
