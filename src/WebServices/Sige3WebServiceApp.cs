/*
 * Hosts the web service as an `Sige3AppBase` application and supplies database connection details
 * read from the app config. When the password is stored in plain form, it is encrypted and written
 * back to the config before being decrypted for use. `SetConnection` installs the static provider,
 * and `GetDBConnectionString` is the instance override with a remote switch. Config testing and
 * creation are disabled.
 */
using System.Windows.Forms;

// Quabelor Referencias
using QuabeLor.Applications;
using QuabeLor.Strings;
using QuabeLor.Forms;
using QuabeLor.Web.Server;
using QuabeLor.Copyright;

// Sige 3
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Forms;

using QuabeLor.Business;
using QuabeLor.Business.Licences;
using QuabeLor.Net.Frames;

using QuabeLor.Applications.Deviations;
using QuabeLor.Business.Deviations;
using QuabeLor.Sige3.Business.Applications;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Config;
using System.IO;
using QuabeLor.Business.Documentos;
using Sige3.Resources;
using QuabeLor.Business.Relatorios;

namespace QuabeLor.WebServices
{
    public class Sige3WebServiceApp : Sige3AppBase, IMioConsole
    {

        public static bool Started = false;

        public Sige3WebServiceApp()
            : base(new WSConfig(), new SigeDataBase())
        {
                
        }

        /// <summary>
        /// Installs `ODBConnectionString` as the static delegate, so it must run before anything
        /// asks for a connection string through `OnGetConnectionString`.
        /// </summary>
        public static void SetConnection()
        {
            OnGetConnectionString = new GetConnectionStringDelegate(ODBConnectionString);
        }

        static private bool DataError(string Message)
        {
            return false;
        }


        /// <summary>
        /// If `DBClass` is missing or not "RGPD" and `CheckEncript` does not recognise the password
        /// as encrypted, the password is encrypted and saved back so the config keeps only the
        /// encrypted form. It is then always decrypted, so the response carries the usable
        /// password.
        /// </summary>
        public static DBConnectionStringResponse ODBConnectionString(string name)
        {
            string DBserver = Sige3AppBase.Config.GetValueFromAppConfig("DBserver");
            string DBdatabase = Sige3AppBase.Config.GetValueFromAppConfig("DBdatabase");

            string DBUserID = Sige3AppBase.Config.GetValueFromAppConfig("DBUserID");
            string DBPassword = Sige3AppBase.Config.GetValueFromAppConfig("DBPassword");
            string DBClass = Sige3AppBase.Config.GetValueFromAppConfig("DBClass");

            if ((string.IsNullOrEmpty(DBClass) || (DBClass != "RGPD")) && !SecurityRGPD.CheckEncript(DBPassword, MioApplicationBase.Instance.Ppass, "SALT_PLACEHOLDER"))
            {
                DBPassword = SecurityRGPD.EncryptData(DBPassword, Sige3AppBase.Instance.Ppass, "SALT_PLACEHOLDER", "SHA1", 2, 256);
                Sige3AppBase.Config.SetValueFromAppConfig("DBPassword", DBPassword);
            }
            DBPassword = SecurityRGPD.DecryptData(DBPassword, Sige3AppBase.Instance.Ppass, "SALT_PLACEHOLDER", "SHA1", 2, 256);

            DBConnectionStringResponse appDBStr = new DBConnectionStringResponse(name, DBserver, DBdatabase, DBUserID, DBPassword);
            return appDBStr;
        }

        /// <summary>
        /// Local connections follow the same encrypt-on-first-read and decrypt steps as
        /// `ODBConnectionString`. When `remoto` is true, the password goes into the response
        /// exactly as stored in the config.
        /// </summary>
        public override DBConnectionStringResponse GetDBConnectionString(string name, bool remoto)
        {
            string DBserver = Sige3AppBase.Config.GetValueFromAppConfig("DBserver");
            string DBdatabase = Sige3AppBase.Config.GetValueFromAppConfig("DBdatabase");

            string DBUserID = Sige3AppBase.Config.GetValueFromAppConfig("DBUserID");
            string DBPassword = Sige3AppBase.Config.GetValueFromAppConfig("DBPassword");
            string DBClass = Sige3AppBase.Config.GetValueFromAppConfig("DBClass");

            if (!remoto)
            {
                if ((string.IsNullOrEmpty(DBClass) || (DBClass != "RGPD")) && !SecurityRGPD.CheckEncript(DBPassword, MioApplicationBase.Instance.Ppass, "SALT_PLACEHOLDER"))
                {
                    DBPassword = SecurityRGPD.EncryptData(DBPassword, Sige3AppBase.Instance.Ppass, "SALT_PLACEHOLDER", "SHA1", 2, 256);
                    Sige3AppBase.Config.SetValueFromAppConfig("DBPassword", DBPassword);
                }
                DBPassword = SecurityRGPD.DecryptData(DBPassword, Sige3AppBase.Instance.Ppass, "SALT_PLACEHOLDER", "SHA1", 2, 256);
            }

            DBConnectionStringResponse appDBStr = new DBConnectionStringResponse(name, DBserver, DBdatabase, DBUserID, DBPassword);
            return appDBStr;
        }

        public override string Name{get{return "Sige3WS";}}
        public override int Aplicacao { get { return 35; } }

        ~Sige3WebServiceApp()
        {
            
        }

        /// <summary>
        /// Always false, and `CreateAppConfig` writes nothing, so this host never generates an app
        /// config file.
        /// </summary>
        protected override bool TestAppConfig()
        {
            return false;
        }

        public override void CreateAppConfig(TextWriter file)
        {

            return;
            
        }

        public override string SysID {get{ return "";}}
        public override string NomeRegisto { get { return Licenca.Nome; } }
    }

}
