using System;

namespace QuabeLor.Data
{
    /// <summary>
    /// A database the data classes run their stored procedures on. Procedures are called by name
    /// with positional values.
    /// </summary>
    public interface IDBBase
    {
        IMioDatabase MioDatabase { get; }

        /// <summary>Forgets the connection data, so the next call asks the application again.</summary>
        void Reset();

        /// <summary>The provider's connection string, built from the application's connection data.</summary>
        string ConnectionString { get; }

        /// <summary>The database server's clock.</summary>
        DateTime GetNow();

        long GetPC();
        long GetUSR();

        /// <summary>
        /// Runs the procedure and hands each row of its first result to row (which returns false
        /// to stop). False when the call failed.
        /// </summary>
        bool ReadSP(string sp, object[] args, Func<IMioDataReader, bool> row);

        /// <summary>
        /// Runs the procedure and gives the first column of its first row: DBNull.Value when it is
        /// NULL or there is no row, null when the call failed.
        /// </summary>
        object ScalarSP(string sp, object[] args);
    }
}
