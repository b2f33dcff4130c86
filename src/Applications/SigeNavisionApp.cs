/*
 * Sets up the database connection in the same way as the web-service host. SetConnection wires the
 * static connection-string delegate and the error handler. Both connection methods read the five
 * database settings from the app config and encrypt a plain stored password in place before
 * decrypting it for use. Unlike that host, GetDBConnectionString also records DBClass as RGPD
 * after encrypting. This app reports application type 0 under the same name, SIGE3WS.
 */
using QuabeLor.Sige3.Business;
using System.Data.SqlClient;
using QuabeLor.Net.Frames;
using QuabeLor.Net.MicroServer;
using System.Net.Sockets;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Hardware;
using System.Net.NetworkInformation;
using QuabeLor.Business.Licences;
using QuabeLor.Business.Config;
using QuabeLor.Applications;
using QuabeLor.Sige3.Business.Applications;
using QuabeLor.Applications.Configs;
using QuabeLor.Business;
using QuabeLor.ApplicationUpdate;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Applications
{
    public class SigeNavisionApp : Sige3AppBase, IMioConsole
    {
        public static bool Started = false;

        public SigeNavisionApp()
        {
        }

        public static void SetConnection()
        {
            OnGetConnectionString = new GetConnectionStringDelegate(ODBConnectionString);
            Database.OnDataBaseError = new RetryDelegate(DataError);
        }

        private static bool DataError(string Message)
        {
            // Always answers false to the database error delegate.
            return false;
        }

        public static DBConnectionStringResponse ODBConnectionString(string name)
        {
            var host = Config.GetValueFromAppConfig("DBserver");
            var database = Config.GetValueFromAppConfig("DBdatabase");
            var userid = Config.GetValueFromAppConfig("DBUserID");
            var password = Config.GetValueFromAppConfig("DBPassword");
            var DBClass = Config.GetValueFromAppConfig("DBClass");

            // Skipped when DBClass is RGPD. Otherwise a password that CheckEncript does not accept
            // is encrypted and written back, so a plain value is stored encrypted before being
            // decrypted below.
            if ((string.IsNullOrEmpty(DBClass) || DBClass != "RGPD") && !QuabeLor.Business.SecurityRGPD.CheckEncript(password, QuabeLor.Applications.MioApplicationBase.Instance.Ppass, "SALT_PLACEHOLDER"))
            {
                password = QuabeLor.Business.SecurityRGPD.EncryptData(password, QuabeLor.Applications.MioApplicationBase.Instance.Ppass, "SALT_PLACEHOLDER", "SHA1", 2, 256);
                Config.SetValueFromAppConfig("DBPassword", password);
            }
            password = QuabeLor.Business.SecurityRGPD.DecryptData(password, QuabeLor.Applications.MioApplicationBase.Instance.Ppass, "SALT_PLACEHOLDER", "SHA1", 2, 256);
            var c = new DBConnectionStringResponse(name, host, database, userid, password);
            return c;
        }

        public override DBConnectionStringResponse GetDBConnectionString(string name, bool remoto)
        {
            var host = Config.GetValueFromAppConfig("DBserver");
            var database = Config.GetValueFromAppConfig("DBdatabase");
            var userid = Config.GetValueFromAppConfig("DBUserID");
            var password = Config.GetValueFromAppConfig("DBPassword");
            var DBClass = Config.GetValueFromAppConfig("DBClass");
            // Remote callers get the stored password untouched.
            if (!remoto)
            {
                // Example: DBClass is empty and the config holds a plain password. The password is
                // encrypted and saved, and DBClass is set to RGPD, so the next call skips this
                // check and only decrypts.
                if ((string.IsNullOrEmpty(DBClass) || DBClass != "RGPD") && !QuabeLor.Business.SecurityRGPD.CheckEncript(password, QuabeLor.Applications.MioApplicationBase.Instance.Ppass, "SALT_PLACEHOLDER"))
                {
                    password = QuabeLor.Business.SecurityRGPD.EncryptData(password, QuabeLor.Applications.MioApplicationBase.Instance.Ppass, "SALT_PLACEHOLDER", "SHA1", 2, 256);
                    Config.SetValueFromAppConfig("DBPassword", password);
                    Config.SetValueFromAppConfig("DBClass", "RGPD");
                }
                password = QuabeLor.Business.SecurityRGPD.DecryptData(password, QuabeLor.Applications.MioApplicationBase.Instance.Ppass, "SALT_PLACEHOLDER", "SHA1", 2, 256);
            }
            var c = new DBConnectionStringResponse(name, host, database, userid, password);
            return c;
        }

        public override string Name
        {
            // Same name as the web-service host.
            get { return "SIGE3WS"; }
        }

        public override int Aplicacao
        {
            // Returns 0 rather than an AplicacaoTipos value.
            get { return 0; }
        }

        ~SigeNavisionApp()
        {
        }

    }
}
