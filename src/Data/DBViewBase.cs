using System;
using System.Collections.Generic;

namespace QuabeLor.Data
{
    /// <summary>
    /// Base of the lists of read-only rows (views and reports): LoadFromSP replaces the contents
    /// with the rows of a procedure.
    /// </summary>
    [Serializable]
    public abstract class DBViewBase<T, TDb> : List<T>
        where T : class
        where TDb : class, IDBBase
    {
        [NonSerialized]
        private TDb _database;

        public DBViewBase(TDb database)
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

        public List<object> AsGeneric
        {
            get { return ConvertAll(p => (object)p); }
        }

        public Type ItemType
        {
            get { return typeof(T); }
        }
    }
}
