using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace QuabeLor.Data
{
    /// <summary>
    /// Base of the table lists. LoadFromSP replaces the contents with the rows of a procedure;
    /// SelectAll, SelectAllIncludingDeleteds and GetUpdates call &lt;Table&gt;_SelectAll,
    /// _SelectAllIncludingDeleteds and _GetUpdates of the item's data class.
    /// </summary>
    [Serializable]
    public abstract class DBEntityListBase<T, TDb> : List<T>, IDBEntityListBase
        where T : class, IDBEntityBase
        where TDb : class, IDBBase
    {
        [NonSerialized]
        private TDb _database;

        public DBEntityListBase(TDb database)
        {
            _database = database;
        }

        public TDb Database
        {
            get { return _database; }
        }

        protected abstract T CreateItem(TDb database);

        /// <summary>
        /// Replaces the contents with the rows the procedure returns (empty when the call fails).
        /// </summary>
        protected void LoadFromSP(string sp, params object[] args)
        {
            Clear();
            _database.ReadSP(sp, args, dr =>
            {
                T item = CreateItem(_database);
                if (((IDBRow)item).ReadRow(dr))
                    Add(item);
                return true;
            });
        }

        private string TableName
        {
            get { return DBEntityBase<TDb>.DataTypeName(typeof(T)); }
        }

        /// <summary>All rows that are not deleted.</summary>
        public void SelectAll()
        {
            LoadFromSP(TableName + "_SelectAll");
        }

        /// <summary>All rows, deleted ones too.</summary>
        public void SelectAllIncludingDeleteds()
        {
            LoadFromSP(TableName + "_SelectAllIncludingDeleteds");
        }

        /// <summary>The rows (deleted ones too) written after the given time.</summary>
        public void GetUpdates(DateTime since)
        {
            LoadFromSP(TableName + "_GetUpdates", since);
        }

        public T GetByID(long ID)
        {
            return Find(p => p.ID == ID);
        }

        public int IndexOfID(long ID)
        {
            return FindIndex(p => p.ID == ID);
        }

        public bool Contains(long ID)
        {
            return IndexOfID(ID) != -1;
        }

        /// <summary>Keeps only the items that match.</summary>
        public void Filter(Predicate<T> match)
        {
            RemoveAll(p => !match(p));
        }

        /// <summary>
        /// For each item, finds in list the row whose ID is key(item) and hands it to set.
        /// </summary>
        public void Fill<J>(Action<T, J> set, Func<T, long> key, IEnumerable<J> list) where J : IDBEntityBase
        {
            Dictionary<long, J> byID = new Dictionary<long, J>();
            foreach (J j in list)
                byID[j.ID] = j;
            foreach (T item in this)
            {
                J j;
                if (byID.TryGetValue(key(item), out j))
                    set(item, j);
            }
        }

        /// <summary>
        /// Sorts in place by the key, ascending.
        /// </summary>
        public void Sort<TKey>(Func<T, TKey> key)
        {
            Comparer<TKey> c = Comparer<TKey>.Default;
            Sort((a, b) => c.Compare(key(a), key(b)));
        }

        /// <summary>
        /// Sorts in place by the named property, ascending.
        /// </summary>
        public void Sort(string propertyName)
        {
            PropertyInfo p = DataHelper.Property(typeof(T), propertyName, false);
            Comparer c = Comparer.Default;
            Sort((a, b) => c.Compare(p.GetValue(a, null), p.GetValue(b, null)));
        }

        /// <summary>
        /// The rows themselves (the list is its own storage).
        /// </summary>
        protected List<T> tblList
        {
            get { return this; }
        }

        public List<object> AsGeneric
        {
            get { return ConvertAll(p => (object)p); }
        }

        public Type ItemType
        {
            get { return typeof(T); }
        }

        public string ItemTypeName
        {
            get { return typeof(T).Name; }
        }
    }
}
