using System.IO;
using QuabeLor.Licences;
using QuabeLor.Types.Enums;

namespace QuabeLor.Sige3.Business
{
    /// <summary>
    /// Writes the app config of a workstation program that gets its database from the SIGE
    /// server: the server's address and port, and the update settings, to be filled in.
    /// </summary>
    public static class frmCreateAppConfig
    {
        public static void Run(TextWriter file, SistemaTipos sistema, bool servidor, Servicos servico)
        {
            file.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            file.WriteLine("<configuration>");
            file.WriteLine("  <!-- " + sistema + " " + servico + (servidor ? " (server)" : "") + " -->");
            file.WriteLine("  <appSettings>");
            foreach (string key in new[] { "SIGEServer", "SIGEServerPort", "UpdateServer", "UpdatePort", "UpdateUrl", "EstablishmentUpdateUID" })
                file.WriteLine("    <add key=\"" + key + "\" value=\"\" />");
            file.WriteLine("  </appSettings>");
            file.WriteLine("</configuration>");
        }
    }
}
