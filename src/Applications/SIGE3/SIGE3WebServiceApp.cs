/*
 * Configures the web-service host: it supplies database connection details from the app config and
 * identifies itself by name and application type. SetConnection wires the static connection-string
 * delegate and the database error handler. Both connection methods read server, database, user,
 * password and DBClass. They turn a plain stored password into an encrypted one and write it back,
 * so later runs find it encrypted. ODBConnectionString always hands on the decrypted password, and
 * so does GetDBConnectionString for local requests.
 */
using QuabeLor.Sige3.Business;
using System.Data.SqlClient;
using QuabeLor.Net.Frames;
using QuabeLor.Net.MicroServer;
using System.Net.Sockets;

using QuabeLor.Business.Utilizadores;

using System.IO;

using QuabeLor.Hardware;
using System.Net.NetworkInformation;
using QuabeLor.Business.Licences;
using QuabeLor.Business.Config;
using QuabeLor.Applications.Configs;
using QuabeLor.Business;
using QuabeLor.ApplicationUpdate;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Applications.SIGE3
{
    public class SIGE3WebServiceApp : Sige3AppBase, IMioConsole
    {
        public static bool Started = false;

        public SIGE3WebServiceApp()
        {
        }

        public static void SetConnection()
        {
            OnGetConnectionString = new GetConnectionStringDelegate(ODBConnectionString);
            Database.OnDataBaseError = new RetryDelegate(DataError);
        }

        /// <summary>
        /// Handed to Database.OnDataBaseError; it always answers false, whatever the message.
        /// </summary>
        private static bool DataError(string Message)
        {
            return false;
        }

        public static DBConnectionStringResponse ODBConnectionString(string name)
        {
            var host = Config.GetValueFromAppConfig("DBserver");
            var database = Config.GetValueFromAppConfig("DBdatabase");
            var userid = Config.GetValueFromAppConfig("DBUserID");
            var password = Config.GetValueFromAppConfig("DBPassword");
            var DBClass = Config.GetValueFromAppConfig("DBClass");

            // The check is skipped when DBClass is RGPD. Example: DBClass is empty and the config
            // holds a plain password, so CheckEncript fails. The value is encrypted and saved,
            // then decrypted again below, which gives back the original text.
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
            // Remote requests pass the stored password on as read, without the encrypt or decrypt
            // steps.
            if (!remoto)
            {
                if ((string.IsNullOrEmpty(DBClass) || DBClass != "RGPD") && !QuabeLor.Business.SecurityRGPD.CheckEncript(password, QuabeLor.Applications.MioApplicationBase.Instance.Ppass, "SALT_PLACEHOLDER"))
                {
                    password = QuabeLor.Business.SecurityRGPD.EncryptData(password, QuabeLor.Applications.MioApplicationBase.Instance.Ppass, "SALT_PLACEHOLDER", "SHA1", 2, 256);
                    Config.SetValueFromAppConfig("DBPassword", password);
                }
                password = QuabeLor.Business.SecurityRGPD.DecryptData(password, QuabeLor.Applications.MioApplicationBase.Instance.Ppass, "SALT_PLACEHOLDER", "SHA1", 2, 256);
            }
            var c = new DBConnectionStringResponse(name, host, database, userid, password);
            return c;
        }

        public override string Name
        {
            get { return "SIGE3WS"; }
        }

        public override int Aplicacao
        {
            // Reports the numeric value of the WebApi application type.
            get { return (int)QuabeLor.Types.Enums2.AplicacaoTipos.WebApi; }
        }

        ~SIGE3WebServiceApp()
        {
        }

        public override void AfterUpdate()
        {
            // Passes this app's name explicitly to the base update handling.
            base.AfterUpdate("SIGE3WS");
        }
        protected override bool TestAppConfig()
        {
            // Returns false unconditionally, and CreateAppConfig below writes nothing.
            return false;
        }

        public override void CreateAppConfig(TextWriter file)
        {
        }

    }
}
