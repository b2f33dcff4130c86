/*
 * Holds database connection settings, builds a server/database/user/password connection string
 * from them and moves them across the wire as a '|'-separated frame. The settings come from a
 * constructor, from a frame or from the application configuration. When read from configuration,
 * FromAppConfig also converts a stored plain password into an encrypted one and writes it back,
 * while the object itself keeps the decrypted password.
 */
using QuabeLor.Types;
namespace QuabeLor.Business.ServerSIGE.Classes
{
	public class DBConnection
	{
		public static string FrameID = "DBConnection";
		static string version = "1";
		string _providerName;
		string _name = "SIGEDB";
		string _server = "127.0.0.1";
		string _database = "SIGEV3";
		string _userID = "sigeadmin";
		string _password = "DB_PASSWORD_PLACEHOLDER";
		int _connectionFailedExeceptionNumber = -2146232060;
		public DBConnection() { }

		public DBConnection(string name, string providerName, string server, string database, string userID, string password)
		{
			_name = name;
			_providerName = providerName;
			_server = server;
			_database = database;
			_userID = userID;
			_password = password;
		}
		public DBConnection(string frame)
		{
			ConvertFromFrame(frame);
		}

		public string Name { get { return _name; } }
		public string ProviderName { get { return _providerName; } }
		public string Server { get { return _server; } }
		public string Database { get { return _database; } }
		public string UserID { get { return _userID; } }
		public string Password { get { return _password; } }
		public int ConnectionFailedExeceptionNumber { get { return _connectionFailedExeceptionNumber; } }
		/// <summary>
		/// Only server, database, user ID and password go into this string; Name and ProviderName
		/// do not.
		/// </summary>
		public string ConnectionString
		{
			get { return "server=" + _server + ";database=" + _database + ";User ID=" + _userID + ";Password=" + _password; }
		}

		/// <summary>
		/// After the class tag and version check, the fields are read in the same order that
		/// ToFrame writes them.
		/// </summary>
		void ConvertFromFrame(string frame)
		{
			if (Frame.Extract(ref frame) != DBConnection.FrameID)
				throw new SigeServerException(DBConnection.FrameID + ": class error");
			if (Frame.Extract(ref frame) != DBConnection.version)
				throw new SigeServerException(DBConnection.FrameID + ": version error");
			_name = Frame.ToStr(ref frame);
			_providerName = Frame.ToStr(ref frame);
			_server = Frame.ToStr(ref frame);
			_database = Frame.ToStr(ref frame);
			_userID = Frame.ToStr(ref frame);
			_password = Frame.ToStr(ref frame);
			_connectionFailedExeceptionNumber = Frame.ToInt(ref frame);
		}
		public string ToFrame()
		{
			string f = DBConnection.FrameID + "|" + DBConnection.version;
			f += "|" + Frame.FromStr(_name);
			f += "|" + Frame.FromStr(_providerName);
			f += "|" + Frame.FromStr(_server);
			f += "|" + Frame.FromStr(_database);
			f += "|" + Frame.FromStr(_userID);
			f += "|" + Frame.FromStr(_password);
			f += "|" + Frame.FromInt(_connectionFailedExeceptionNumber);
			return f;
		}
		/// <summary>
		/// The first time DBClass is not "RGPD" and the stored password does not check as encrypted
		/// with the application key and salt, the password is encrypted, saved back, and DBClass is
		/// set to "RGPD". The value is then decrypted on every call. For example, a plain "abc" in
		/// the configuration is stored encrypted on the first call, yet r._password still ends up
		/// as "abc". On later calls DBClass matches, so the code goes straight to decryption.
		/// </summary>
		public static DBConnection FromAppConfig()
		{
			DBConnection r = new DBConnection();
			r._name = QuabeLor.SIGE3.Application.Config.Config.GetAppConfig("DBname");
			r._providerName = QuabeLor.SIGE3.Application.Config.Config.GetAppConfig("DBproviderName");
			r._server = QuabeLor.SIGE3.Application.Config.Config.GetAppConfig("DBserver");
			r._database = QuabeLor.SIGE3.Application.Config.Config.GetAppConfig("DBdatabase");
			r._userID = QuabeLor.SIGE3.Application.Config.Config.GetAppConfig("DBUserID");
			string pass = QuabeLor.SIGE3.Application.Config.Config.GetAppConfig("DBPassword");
			string classe = QuabeLor.SIGE3.Application.Config.Config.GetAppConfig("DBClass");
			// If the check finds the password already encrypted, nothing is written, so DBClass
			// stays as it was, and decryption below still runs.
			if (string.IsNullOrEmpty(classe) || classe != "RGPD")
			{ // converter para RGPD
				if (!QuabeLor.Business.SecurityRGPD.CheckEncript(pass, QuabeLor.Applications.MioApplicationBase.Instance.Ppass, "RGPD_SALT_PLACEHOLDER"))
				{ // NAO esta encriptada
					pass = QuabeLor.Business.SecurityRGPD.EncryptData(pass, QuabeLor.Applications.MioApplicationBase.Instance.Ppass, "RGPD_SALT_PLACEHOLDER", "SHA1", 2, 256);
					QuabeLor.SIGE3.Application.Config.Config.SetAppConfig("DBPassword", pass);
					QuabeLor.SIGE3.Application.Config.Config.SetAppConfig("DBClass", "RGPD");
				}
			}
			// Runs on every path, which is why the block above first makes sure the stored value
			// is in encrypted form.
			pass = QuabeLor.Business.SecurityRGPD.DecryptData(pass, QuabeLor.Applications.MioApplicationBase.Instance.Ppass, "RGPD_SALT_PLACEHOLDER", "SHA1", 2, 256);
			r._password = pass;
			r._connectionFailedExeceptionNumber = QuabeLor.MioConv.ToInt(QuabeLor.SIGE3.Application.Config.Config.GetAppConfig("DBConnectionFailedExeceptionNumber"));
			return r;
		}
	}
}
