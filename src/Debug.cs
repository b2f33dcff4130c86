namespace QuabeLor
{
    /// <summary>
    /// Debug trace of device and log events (written as QuabeLor.Debugs.D writes it).
    /// </summary>
    public static class Debug
    {
        public static void WriteLine(string msg)
        {
            QuabeLor.Debugs.D.W(msg);
        }
    }
}
