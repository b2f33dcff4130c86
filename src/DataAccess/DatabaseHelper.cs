using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;

namespace QuabeLor.DataAccess
{
    /// <summary>
    /// Runs SQL text on a connection string, through the ADO.NET provider that the DBProvider
    /// setting names: an assembly-qualified DbProviderFactory type, or an invariant name
    /// registered in DbProviderFactories. Unset, it is MySqlConnector (the MariaDB stand-in).
    /// </summary>
    public class DatabaseHelper : IDisposable
    {
        private const string DefaultProvider = "MySqlConnector.MySqlConnectorFactory, MySqlConnector";
        private static DbProviderFactory _factory;
        private string _connectionString;
        private List<DbConnection> _opened = new List<DbConnection>();

        public DatabaseHelper(string connectionString)
        {
            _connectionString = connectionString;
        }

        public static DbProviderFactory Factory
        {
            get
            {
                if (_factory == null)
                {
                    string name = ConfigurationManager.AppSettings["DBProvider"];
                    if (string.IsNullOrEmpty(name))
                        name = DefaultProvider;
                    Type t = Type.GetType(name, false);
                    _factory = t != null ? (DbProviderFactory)t.GetField("Instance").GetValue(null) : DbProviderFactories.GetFactory(name);
                }
                return _factory;
            }
        }

        /// <summary>
        /// The provider's connection string for a server ("host" or "host:port"), database, user
        /// and password.
        /// </summary>
        public static string BuildConnectionString(string server, string database, string userID, string password)
        {
            DbConnectionStringBuilder b = Factory.CreateConnectionStringBuilder();
            int colon = server.LastIndexOf(':');
            if (colon > 0)
            {
                b["Port"] = server.Substring(colon + 1);
                server = server.Substring(0, colon);
            }
            b["Server"] = server;
            b["Database"] = database;
            b["User ID"] = userID;
            b["Password"] = password;
            return b.ConnectionString;
        }

        /// <summary>
        /// An open connection; the caller disposes it.
        /// </summary>
        public static DbConnection Open(string connectionString)
        {
            DbConnection cn = Factory.CreateConnection();
            try
            {
                cn.ConnectionString = connectionString;
                cn.Open();
                return cn;
            }
            catch
            {
                cn.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Runs the query; closing the reader (or disposing this helper) closes its connection.
        /// </summary>
        public DbDataReader ExecuteReader(string sql)
        {
            DbConnection cn = Open(_connectionString);
            _opened.Add(cn);
            try
            {
                DbCommand cmd = cn.CreateCommand();
                cmd.CommandText = sql;
                return cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
            }
            catch
            {
                cn.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Closes the connections of the readers this helper gave out.
        /// </summary>
        public void Dispose()
        {
            foreach (DbConnection cn in _opened)
                cn.Dispose();
            _opened.Clear();
        }
    }
}
