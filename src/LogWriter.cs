using System;
using NLog;

namespace QuabeLor
{
    /// <summary>
    /// Writes errors that are handled and not thrown to the application's log.
    /// </summary>
    public static class LogWriter
    {
        private static readonly Logger _log = LogManager.GetLogger("QuabeLor");

        public static void WriteError(string source, Exception ex)
        {
            _log.Error(ex, source);
        }
    }
}
