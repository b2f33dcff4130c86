using System.Diagnostics;

namespace QuabeLor.Hardware.Computer
{
    /// <summary>
    /// This computer: shutting it down or restarting it when the server says so.
    /// </summary>
    public static class PC
    {
        public enum ShutDownTypes
        {
            Desligar,
            Reiniciar
        }

        public static string HostName
        {
            get { return System.Net.Dns.GetHostName(); }
        }

        public static void Shutdown(ShutDownTypes tipo)
        {
            bool windows = System.Environment.OSVersion.Platform == System.PlatformID.Win32NT;
            string opcao = tipo == ShutDownTypes.Reiniciar ? (windows ? "/r /t 0" : "-r now") : (windows ? "/s /t 0" : "-h now");
            Process.Start("shutdown", opcao);
        }
    }
}
