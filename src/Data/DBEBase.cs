using System;
using System.Collections.Generic;

namespace QuabeLor.Data
{
    /// <summary>
    /// Base of the read-only rows (views and report rows): no ID and no saving, only
    /// InitFromReader, which reads the procedure's columns by position.
    /// </summary>
    [Serializable]
    public abstract class DBEBase<TDb> : IDBRow where TDb : class, IDBBase
    {
        [NonSerialized]
        private TDb _database;

        public DBEBase(TDb database)
        {
            _database = database;
        }

        public TDb Database
        {
            get { return _database; }
        }

        protected abstract bool InitFromReader(IMioDataReader dr);

        protected virtual void FillProperties(List<string> propriedades)
        {
        }

        protected virtual void FillTypes(List<Type> tipos)
        {
        }

        bool IDBRow.ReadRow(IMioDataReader dr)
        {
            return InitFromReader(dr);
        }

        IDBBase IDBRow.RowDatabase
        {
            get { return _database; }
        }
    }
}
