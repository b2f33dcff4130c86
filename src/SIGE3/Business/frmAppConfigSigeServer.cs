using System.IO;

namespace QuabeLor.Sige3.Business
{
    /// <summary>
    /// Writes the app config of the SIGE server: its database, port, update settings and the
    /// (empty) Connections section, to be filled in. The password is kept plain until first use,
    /// when the program encrypts it with its pass phrase.
    /// </summary>
    public static class frmAppConfigSigeServer
    {
        public static void Run(TextWriter file, string ppass)
        {
            file.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            file.WriteLine("<configuration>");
            file.WriteLine("  <configSections>");
            file.WriteLine("    <section name=\"Connections\" type=\"QuabeLor.Applications.Configs.AppConnectionStrings, BusinessLayer\" />");
            file.WriteLine("  </configSections>");
            file.WriteLine("  <Connections />");
            file.WriteLine("  <appSettings>");
            foreach (string key in new[] { "DBserver", "DBdatabase", "DBUserID", "DBPassword", "DBClass", "SIGEServerPort", "UpdateServer", "UpdatePort", "UpdateUrl", "EstablishmentUpdateUID" })
                file.WriteLine("    <add key=\"" + key + "\" value=\"\" />");
            file.WriteLine("  </appSettings>");
            file.WriteLine("</configuration>");
        }
    }
}
