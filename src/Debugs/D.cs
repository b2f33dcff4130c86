using QuabeLor.Applications;

namespace QuabeLor.Debugs
{
    /// <summary>
    /// Debug trace: written to the application log only when the application has DebugInFile on.
    /// </summary>
    public static class D
    {
        public static void W(string msg)
        {
            var app = MioApplicationBase.Instance;
            if (app != null && app.DebugInFile)
                MioApplicationBase.Log("D: " + msg, System.Diagnostics.EventLogEntryType.Information);
        }
    }
}
