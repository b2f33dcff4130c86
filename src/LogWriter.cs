using System;
using System.Diagnostics;
using QuabeLor.Applications;

namespace QuabeLor
{
    /// <summary>
    /// Writes errors that are handled and not thrown to the application's log, as its other
    /// messages (MioApplicationBase.Log: the log file, and the console of a console application).
    /// </summary>
    public static class LogWriter
    {
        public static void WriteError(string source, Exception ex)
        {
            MioApplicationBase.Log(source + ": " + ex.GetType().Name + ": " + ex.Message, EventLogEntryType.Error);
        }
    }
}
