using System;

namespace QuabeLor.Data
{
    /// <summary>
    /// Base of the provider of scalar procedures (prop&lt;Name&gt;).
    /// </summary>
    public abstract class DBPropertiesProvider<TDb> where TDb : class, IDBBase
    {
        private TDb _database;

        public DBPropertiesProvider(TDb database)
        {
            _database = database;
        }

        public TDb Database
        {
            get { return _database; }
        }

        /// <summary>
        /// The procedure's single value; DBNull.Value when it is NULL, there is no row, or the
        /// call failed.
        /// </summary>
        protected object GetFromSP(string sp, params object[] args)
        {
            return _database.ScalarSP(sp, args) ?? DBNull.Value;
        }
    }
}
