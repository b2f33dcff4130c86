using System;
using System.IO;
using QuabeLor.Applications;

namespace QuabeLor
{
    /// <summary>
    /// The application's trace of database work (Logs/StoredProcedures_yyyyMMdd.log), one for the
    /// process; Close ends it.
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

        private void Open()
        {
            if (_writer == null)
            {
                Directory.CreateDirectory(MioApplicationBase.LogFolder);
                _writer = new StreamWriter(Path.Combine(MioApplicationBase.LogFolder, "StoredProcedures_" + DateTime.Now.ToString("yyyyMMdd") + ".log"), true);
            }
        }

        /// <summary>
        /// A trace line (time and message).
        /// </summary>
        public void Debug(string msg)
        {
            lock (instancelock)
            {
                Open();
                _writer.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + msg);
                _writer.Flush();
            }
        }

        /// <summary>
        /// Ends the trace; harmless when it is already closed, also when the process's end has closed
        /// its file first (the application's finalizer calls this).
        /// </summary>
        public void Close()
        {
            lock (instancelock)
            {
                try
                {
                    if (_writer != null)
                        _writer.Dispose();
                }
                catch (ObjectDisposedException)
                {
                }
                _writer = null;
            }
        }
    }
}
