using System;
using System.IO;

namespace QuabeLor.Applications
{
    /// <summary>
    /// The application's log of stored procedure calls (Logs/StoredProcedures_yyyyMMdd.log), one
    /// for the process; Close ends it.
    /// </summary>
    public class StoredProcedureExecutionLog
    {
        private static readonly object instancelock = new object();
        private static StoredProcedureExecutionLog _instance;
        private StreamWriter _writer;

        private StoredProcedureExecutionLog()
        {
        }

        public static StoredProcedureExecutionLog Instance
        {
            get
            {
                lock (instancelock)
                {
                    if (_instance == null)
                        _instance = new StoredProcedureExecutionLog();
                    return _instance;
                }
            }
        }

        /// <summary>
        /// One line for a call: procedure name and how long it took.
        /// </summary>
        public void Write(string sp, TimeSpan duracao)
        {
            lock (instancelock)
            {
                if (_writer == null)
                {
                    Directory.CreateDirectory(MioApplicationBase.LogFolder);
                    _writer = new StreamWriter(Path.Combine(MioApplicationBase.LogFolder, "StoredProcedures_" + DateTime.Now.ToString("yyyyMMdd") + ".log"), true);
                }
                _writer.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + sp + " " + (long)duracao.TotalMilliseconds + "ms");
                _writer.Flush();
            }
        }

        public void Close()
        {
            lock (instancelock)
            {
                if (_writer != null)
                    _writer.Dispose();
                _writer = null;
            }
        }
    }
}
