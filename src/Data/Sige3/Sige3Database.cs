using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Threading;
using QuabeLor.Applications;
using QuabeLor.Business;
using QuabeLor.Business.Entidades;
using QuabeLor.Business.SectorEquitracs;
using QuabeLor.Data.Reports;
using QuabeLor.DataAccess;
using QuabeLor.Net.Frames;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// The application database, reached by name (e.g. "Sige3"). Its connection data come from the
    /// application (GetDBConnectionString), and the ADO.NET provider from the DBProvider setting
    /// (see DatabaseHelper). Procedures are called by name with positional values; names longer
    /// than the database allows are shortened (DataHelper.ShortName). Transactions belong to the
    /// calling thread and nest: only the call that started one commits it, and a rollback at any
    /// level rolls the whole transaction back.
    /// </summary>
    public class Sige3Database : IDBBase, IMioDatabase
    {
        /// <summary>
        /// The calling thread's open transaction, if any.
        /// </summary>
        private class Session
        {
            public DbConnection Connection;
            public DbTransaction Transaction;
            public int Depth;
            public bool Doomed;
        }

        private readonly ThreadLocal<Session> _session = new ThreadLocal<Session>(() => new Session());
        private string _connectionString;
        private PropertiesProvider _propertiesProvider;
        private string _logFile;
        private readonly object _logLock = new object();

        [ThreadStatic]
        private static bool _inGetPC;

        public Sige3Database(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        /// <summary>
        /// The entity (tenant) whose database is in use; null until one is chosen.
        /// </summary>
        public Entidade EntidadeActual { get; set; }

        /// <summary>
        /// Asked whether to try again when the database cannot be reached.
        /// </summary>
        public RetryDelegate OnDataBaseError { get; set; }

        /// <summary>
        /// Set to false after the connection data changed (another entity): the next call asks the
        /// application again.
        /// </summary>
        public bool Inited
        {
            get { return _connectionString != null; }
            set
            {
                if (!value)
                    Reset();
            }
        }

        public void Reset()
        {
            _connectionString = null;
        }

        public IMioDatabase MioDatabase
        {
            get { return this; }
        }

        public PropertiesProvider PropertiesProvider
        {
            get
            {
                if (_propertiesProvider == null)
                    _propertiesProvider = new PropertiesProvider(this);
                return _propertiesProvider;
            }
        }

        /// <summary>
        /// The provider's connection string, from the connection data the application gives for
        /// this database's name (empty when it gives none).
        /// </summary>
        public string ConnectionString
        {
            get
            {
                if (_connectionString == null)
                {
                    DBConnectionStringResponse c = null;
                    IMioAppDatabase app = MioApplicationBase.Instance as IMioAppDatabase;
                    if (app != null)
                        c = app.GetDBConnectionString(Name, false);
                    else if (Sige3AppBase.OnGetConnectionString != null)
                        c = Sige3AppBase.OnGetConnectionString(Name);
                    if (c == null || string.IsNullOrEmpty(c.Server))
                        return "";
                    _connectionString = DatabaseHelper.BuildConnectionString(c.Server, c.Database, c.UserID, c.Password);
                }
                return _connectionString;
            }
        }

        /// <summary>
        /// True when a print-accounting sector is configured, whose business triggers follow user
        /// and card changes.
        /// </summary>
        public bool HaveBusinessTrigger
        {
            get { return SectorEquitracList.GetAll().Count > 0; }
        }

        /// <summary>
        /// A new row object of the given type on this database.
        /// </summary>
        public IDBEntityBase CreateInstance(Type type)
        {
            return Activator.CreateInstance(type, this) as IDBEntityBase;
        }

        #region Stamps and values
        /// <summary>
        /// The workstation stamped into saved rows (0 when it is not known yet).
        /// </summary>
        public long GetPC()
        {
            if (_inGetPC)
                return 0;
            _inGetPC = true;
            try
            {
                return MioApplication.PostoID;
            }
            catch (Exception ex)
            {
                LogWriter.WriteError("Sige3Database.GetPC", ex);
                return 0;
            }
            finally
            {
                _inGetPC = false;
            }
        }

        /// <summary>
        /// The operator stamped into saved rows (0 when nobody is logged in).
        /// </summary>
        public long GetUSR()
        {
            return MioApplicationBase.GetOperadorID();
        }

        public object SetReference(long value)
        {
            return DataHelper.SetReference(value);
        }

        public object GetValidDateTime(DateTime value)
        {
            return DataHelper.GetValidDateTime(value);
        }

        /// <summary>
        /// The ID the next row inserted into the table will get.
        /// </summary>
        public long GetNextID(string table)
        {
            object r = ScalarSP("GetNextID", new object[] { table });
            return r == null || r == DBNull.Value ? 0 : Convert.ToInt64(r);
        }

        /// <summary>
        /// The database server's clock; throws when the server cannot be reached.
        /// </summary>
        public DateTime GetNow()
        {
            return Convert.ToDateTime(Run("SELECT NOW(3)", null, cmd => cmd.ExecuteScalar(), null, true));
        }
        #endregion

        #region Procedures
        public bool ReadSP(string sp, object[] args, Func<IMioDataReader, bool> row)
        {
            return Run(CallText(sp, args), args, cmd =>
            {
                // The rows are read whole before the callback sees them: a row's constructor may
                // call the database again, and on the thread's transaction the connection is busy
                // while a reader is open.
                DataTable t = new DataTable();
                using (DbDataReader r = cmd.ExecuteReader())
                {
                    for (int i = 0; i < r.FieldCount; i++)
                        t.Columns.Add("c" + i, r.GetFieldType(i));
                    object[] values = new object[r.FieldCount];
                    while (r.Read())
                    {
                        r.GetValues(values);
                        t.Rows.Add(values);
                    }
                }
                using (DbDataReader r = t.CreateDataReader())
                {
                    MioDataReader dr = new MioDataReader(r);
                    while (r.Read() && row(dr))
                    {
                    }
                }
                return true;
            }, false);
        }

        public object ScalarSP(string sp, object[] args)
        {
            return Run(CallText(sp, args), args, cmd => cmd.ExecuteScalar() ?? DBNull.Value, null);
        }

        private static string CallText(string sp, object[] args)
        {
            StringBuilder sb = new StringBuilder("CALL `").Append(DataHelper.ShortName(sp)).Append("`(");
            int n = args == null ? 0 : args.Length;
            for (int i = 0; i < n; i++)
                sb.Append(i == 0 ? "@p" : ", @p").Append(i);
            return sb.Append(')').ToString();
        }

        /// <summary>
        /// Runs one command on the thread's transaction or on a connection of its own. Errors are
        /// logged and give failed (or are thrown again with rethrow); when the database cannot be
        /// reached, OnDataBaseError decides whether to try again.
        /// </summary>
        private T Run<T>(string text, object[] args, Func<DbCommand, T> exec, T failed, bool rethrow = false)
        {
            Session s = _session.Value;
            Log(text, args);
            while (true)
            {
                DbConnection cn = s.Connection;
                bool own = s.Transaction == null;
                if (own)
                {
                    try
                    {
                        cn = Open();
                    }
                    catch (Exception ex)
                    {
                        LogWriter.WriteError("Sige3Database " + Name + ": " + text, ex);
                        if (OnDataBaseError != null && OnDataBaseError(ex.Message))
                            continue;
                        if (rethrow)
                            throw;
                        return failed;
                    }
                }
                try
                {
                    using (DbCommand cmd = cn.CreateCommand())
                    {
                        cmd.CommandText = text;
                        cmd.Transaction = s.Transaction;
                        for (int i = 0; args != null && i < args.Length; i++)
                        {
                            DbParameter p = cmd.CreateParameter();
                            p.ParameterName = "@p" + i;
                            p.Value = DataHelper.ToParameter(args[i]);
                            cmd.Parameters.Add(p);
                        }
                        return exec(cmd);
                    }
                }
                catch (Exception ex)
                {
                    LogWriter.WriteError("Sige3Database " + Name + ": " + text, ex);
                    if (rethrow)
                        throw;
                    return failed;
                }
                finally
                {
                    if (own)
                        cn.Dispose();
                }
            }
        }

        private DbConnection Open()
        {
            string cs = ConnectionString;
            if (cs.Length == 0)
                throw new InvalidOperationException("No connection data for database " + Name);
            return DatabaseHelper.Open(cs);
        }
        #endregion

        #region Transactions
        public bool IsInTransaction
        {
            get { return _session.Value.Transaction != null; }
        }

        public void StartTransaction()
        {
            StartTransactionIfStartedByMe(true);
        }

        public void Commit()
        {
            CommitIfStartedByMe(true);
        }

        public void Rollback()
        {
            RollbackIfStartedByMe(true);
        }

        public void StartTransactionIfStartedByMe()
        {
            StartTransactionIfStartedByMe(true);
        }

        public void CommitIfStartedByMe()
        {
            CommitIfStartedByMe(true);
        }

        public void RollbackIfStartedByMe()
        {
            RollbackIfStartedByMe(true);
        }

        /// <summary>
        /// startedByMe false: nothing. Otherwise begins a transaction on this thread, or, when one
        /// is open, joins it one level deeper.
        /// </summary>
        public void StartTransactionIfStartedByMe(bool startedByMe)
        {
            if (!startedByMe)
                return;
            Session s = _session.Value;
            if (s.Transaction == null)
            {
                while (true)
                {
                    try
                    {
                        s.Connection = Open();
                        s.Transaction = s.Connection.BeginTransaction();
                        break;
                    }
                    catch (Exception ex)
                    {
                        LogWriter.WriteError("Sige3Database " + Name + ": StartTransaction", ex);
                        if (s.Connection != null)
                            s.Connection.Dispose();
                        s.Connection = null;
                        if (OnDataBaseError == null || !OnDataBaseError(ex.Message))
                            return;
                    }
                }
                s.Depth = 0;
                s.Doomed = false;
            }
            s.Depth++;
        }

        /// <summary>
        /// Leaves one level; the level that started the transaction commits it (or rolls it back
        /// when a deeper level rolled back).
        /// </summary>
        public void CommitIfStartedByMe(bool startedByMe)
        {
            Session s = _session.Value;
            if (!startedByMe || s.Transaction == null)
                return;
            if (--s.Depth > 0)
                return;
            End(s, !s.Doomed);
        }

        /// <summary>
        /// Rolls the transaction back: at once when this level started it, otherwise when the
        /// starting level ends.
        /// </summary>
        public void RollbackIfStartedByMe(bool startedByMe)
        {
            Session s = _session.Value;
            if (!startedByMe || s.Transaction == null)
                return;
            s.Doomed = true;
            if (--s.Depth > 0)
                return;
            End(s, false);
        }

        private void End(Session s, bool commit)
        {
            try
            {
                if (commit)
                    s.Transaction.Commit();
                else
                    s.Transaction.Rollback();
            }
            catch (Exception ex)
            {
                LogWriter.WriteError("Sige3Database " + Name + (commit ? ": Commit" : ": Rollback"), ex);
            }
            finally
            {
                s.Transaction.Dispose();
                s.Connection.Dispose();
                s.Transaction = null;
                s.Connection = null;
                s.Depth = 0;
                s.Doomed = false;
            }
        }
        #endregion

        #region IMioDatabase
        /// <summary>
        /// Writes every later call to name.sql.log in the application folder.
        /// </summary>
        public void StartLogger(string name)
        {
            StartLogger(AppDomain.CurrentDomain.BaseDirectory, name);
        }

        /// <summary>
        /// Writes every later call to name.sql.log in path.
        /// </summary>
        public void StartLogger(string path, string name)
        {
            Directory.CreateDirectory(path);
            _logFile = Path.Combine(path, name + ".sql.log");
        }

        private void Log(string text, object[] args)
        {
            if (_logFile == null)
                return;
            StringBuilder sb = new StringBuilder(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff ")).Append(text);
            for (int i = 0; args != null && i < args.Length; i++)
                sb.Append(i == 0 ? " : " : ", ").Append(args[i] == null ? "NULL" : args[i].ToString());
            try
            {
                lock (_logLock)
                    File.AppendAllText(_logFile, sb.AppendLine().ToString());
            }
            catch (Exception ex)
            {
                LogWriter.WriteError("Sige3Database.Log", ex);
            }
        }

        /// <summary>
        /// The columns (name and type) a report query returns; empty when it cannot run.
        /// </summary>
        public List<ReportField> GetSelectFields(string sql)
        {
            List<ReportField> fields = new List<ReportField>();
            Run(sql, null, cmd =>
            {
                using (DbDataReader r = cmd.ExecuteReader(CommandBehavior.SchemaOnly))
                {
                    for (int i = 0; i < r.FieldCount; i++)
                        fields.Add(new ReportField(r.GetName(i), r.GetFieldType(i)));
                }
                return true;
            }, false);
            return fields;
        }
        #endregion
    }
}
