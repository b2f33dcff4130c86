/*
 * Supplies connection settings read from the application's appSettings, each falling back to a
 * fixed default when the key is missing or empty. SIGE server values are read lazily and cached on
 * first access. The update values are read only in the constructor and only for an Admin
 * application. For other types, UpdateServer, UpdatePort and UpdateMode keep their empty or zero
 * start values unless SetUpdateServer copies them from an AppConnection.
 */
namespace QuabeLor.SIGE3.Application.Config
{
    using Business.ServerSIGE.Classes;

    using Types.Enums2;

    using System.Configuration;

    public class Config
    {
        #region Init

        Application parent;
        private int _sigeServerPort = 0;
        private int _updatePort = 0;
        private string _sigeServer = "";
        private string _updateServer = "";
        private string _updateMode = "";

        public Config(Application parent)
        {
            this.parent = parent;
            if (parent.Tipo == AplicacaoTipos.Admin)
            {
                GetUpdatePort();
                GetUpdateMode();
                GetUpdateServer();
                GetEstablishmentUpdateUID();
            }
        }

        #endregion

        #region SigeServer

        public string SigeServer => GetSigeServer();

        /// <summary>
        /// The cache is re-read only while it is empty, and the fallback is never empty, so the
        /// config is consulted at most once.
        /// </summary>
        private string GetSigeServer()
        {
            if (_sigeServer.Length == 0)
            {
                _sigeServer = GetAppConfig("SIGEServer");
                if (_sigeServer.Length == 0) _sigeServer = "192.168.1.1";
            }
            return _sigeServer;
        }

        public int SigeServerPort => GetSigeServerPort();

        private int GetSigeServerPort()
        {
            // A setting that converts to 0 falls back to the default port, so 0 cannot be
            // configured.
            if (_sigeServerPort == 0)
            {
                _sigeServerPort = MioConv.ToInt(GetAppConfig("SIGEServerPort"));
                if (_sigeServerPort == 0) _sigeServerPort = 1501;
            }
            return _sigeServerPort;
        }

        #endregion

        #region UpdateServer

        public string UpdateServer => _updateServer;

        private string GetUpdateServer()
        {
            if (_updateServer.Length == 0)
            {
                _updateServer = GetAppConfig("UpdateServer");
                if (_updateServer.Length == 0) _updateServer = "192.168.1.1";
            }
            return _updateServer;
        }

        public int UpdatePort => _updatePort;

        private int GetUpdatePort()
        {
            if (_updatePort == 0)
            {
                _updatePort = MioConv.ToInt(GetAppConfig("UpdatePort"));
                if (_updatePort == 0) _updatePort = 80;
            }
            return _updatePort;
        }

        public string UpdateMode => _updateMode;

        private string GetUpdateMode()
        {
            if (_updateMode.Length == 0)
            {
                _updateMode = GetAppConfig("UpdateMode");
                if (_updateMode.Length == 0) _updateMode = "Verbose";
            }
            return _updateMode;
        }

        public string EstablishmentUpdateUID { get; set; }

        private string GetEstablishmentUpdateUID()
        {
            if (string.IsNullOrEmpty(EstablishmentUpdateUID))
            {
                EstablishmentUpdateUID = GetAppConfig("EstablishmentUpdateUID");
                // Leaves the UID as an empty string rather than null when the key is absent.
                if (string.IsNullOrEmpty(EstablishmentUpdateUID)) EstablishmentUpdateUID = "";
            }
            return EstablishmentUpdateUID;
        }        

        #endregion

        #region App.Config

        /// <summary>
        /// Finds the key by exact, case-sensitive comparison and returns "" when it is absent;
        /// otherwise it reads the value by its position.
        /// </summary>
        public static string GetAppConfig(string key)
        {
            var i = IndexOfAppConfig(key);
            return i == -1 ? "" : ConfigurationManager.AppSettings.Get(i);
        }

        /// <summary>
        /// Only keys already present are changed; an unknown key returns false and is not added.
        /// </summary>
        public static bool SetAppConfig(string key, string valor)
        {
            var i = IndexOfAppConfig(key);
            if (i == -1) return false;
            ConfigurationManager.AppSettings.Set(key, valor);
            return true;
        }

        public static int IndexOfAppConfig(string key)
        {
            for (var i = 0; i < ConfigurationManager.AppSettings.Keys.Count; i++)
            {
                if (ConfigurationManager.AppSettings.Keys[i] == key)
                
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Send/Get pelo AppSignature
        /// </summary>
        internal void SetUpdateServer(AppConnection dBconn)
        {
            _updateServer = dBconn.UpdateServerConnection.Host;
            _updatePort = dBconn.UpdateServerConnection.Port;
            // Host and port come from the server's reply and the mode is forced to Verbose,
            // replacing whatever the constructor read.
            _updateMode = "Verbose";
        }

        #endregion
    }
}
