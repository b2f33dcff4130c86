/*
 * Drives the startup and shutdown of one client application and exposes per-type resources such as
 * its name, icon and login image. Start runs its checks in order: it checks for the local config
 * file, connects to the SIGE server and asks it whether this host may start (skipped for
 * Autocarro), probes the database, optionally auto-updates, and checks the station licence. The
 * class does not show dialogs for retries or closing itself; it raises OnRetry, OnProgress,
 * OnError and OnCloseApplication and lets the host form decide. Static state (the config, the
 * server connection and the singleton instance) is shared by every caller in the process.
 */
using System;
using System.Diagnostics;
using System.IO;
using QuabeLor.Copyright;
using QuabeLor.Debugs;
using QuabeLor.SIGE3.Application.Config;
using QuabeLor.SIGE3.Application.SIGEServer;
using QuabeLor.Business;
using QuabeLor.Business.Config;
using QuabeLor.Types.Enums2;
using System.Windows.Forms;
using QuabeLor.ApplicationUpdate;
using System.Reflection;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.ServerSIGE.Classes;
using QuabeLor.Sige3.Business;
using static QuabeLor.Business.ServerSIGE.FrameSystem;

namespace QuabeLor.SIGE3.Application
{
    public class Application
    {
        #region Private 
        /// <summary>
        /// Built lazily by GetConfig from whichever App exists at first access; later Application
        /// instances do not rebuild it.
        /// </summary>
        private static Config.Config config;
        /// <summary>
        /// Set only by ConnectSIGEServer; stays null for Autocarro or before Start, which
        /// GetServerMode and Stop both check for.
        /// </summary>
        private static SIGEServer.SIGEServer sigeServer;
        private QuabeLor.Types.Enums2.AplicacaoTipos tipo;
        private Versao dbVersao;
        /// <summary>
        /// Connection details used by TestDBConnection's callers, AutoUpdate and GetDBConnection;
        /// filled either from the server's CanStart reply or, for Autocarro, from the local app
        /// config.
        /// </summary>
        private AppConnection DBconn;

        #endregion


        #region Construct

        /// <summary>
        /// Every construction overwrites the singleton, so App afterwards returns the most recently
        /// built instance, and the type is also published to MioApplication for code that reads it
        /// there.
        /// </summary>
        public Application(AplicacaoTipos tipo)
        {
            _app = this;
            this.tipo= tipo;
            MioApplication.AplicacaoTipo = tipo;
        }

        #endregion

        #region Propriedades

        public static Config.Config Config
        {
            get { return GetConfig(); }
        }
        private static Config.Config GetConfig()
        {
            // If Config is read before any Application is constructed, App creates one of type
            // Nenhuma and the config is bound to it.
            if (config == null)
                config = new Config.Config(Application.App);
            return config;
        }
        public static SIGEServer.SIGEServer SigeServer
        {
            get { return sigeServer; }
        }
        public AplicacaoTipos Tipo
        {
            get { return tipo; }
        }
        public Versao DbVersao
        {
            get { return GetDBVersao(); }
        }
        private Versao GetDBVersao()
        {
            // Read from the database once and cached; later changes to the stored version are not
            // seen by this instance.
            if (dbVersao == null)
                dbVersao = Versao.Get(Sige3AppBase.Database);
            return dbVersao;
        }
        public static string Version
        {
            get
            {
                return System.Windows.Forms.Application.ProductVersion;
            }
        }
        #endregion

        #region Start/Stop
        /// <summary>
        /// Returns false if any connection step is refused or any exception escapes, including the
        /// one AutoUpdate throws on an incompatible database. A failed licence check does not
        /// change the result; it raises the close event instead. The Update argument only gates the
        /// auto-update step.
        /// </summary>
        public bool Start(bool Update)
        {
            bool res = true;
            try
            {
                // Numbered markers trace how far startup got, since every failure ends in the same
                // catch.
                D.W("1");
                TestAppConfig();
                D.W("2");

                if (VerificaSigeServer())
                {
                    D.W("3");
                    if (res)
                        res = ConnectSIGEServer();
                    D.W("4");
                    if (res)
                        res = TestServerInUpdate();
                    D.W("5");
                }
                else
                {
                    D.W("6");
                    // Autocarro builds its connection locally from the host name and app config
                    // instead of asking the server, so TestServerInUpdate never runs for it.
                    this.DBconn = new AppConnection(QuabeLor.Hardware.Computer.PC.HostName, Application.App.Tipo);
                    D.W("7");
                    this.DBconn.DBConnection = DBConnection.FromAppConfig();
                    D.W("8");
                }

                D.W("9");
                if (res)
                    res = TestDBConnection();
                D.W("10");


                // UpdateMe is evaluated before Update, so the config value is read even when the
                // caller passed false.
                if (res && UpdateMe() && Update)
                    AutoUpdate();

                // FrameSystem and Autocarro skip the station licence check entirely.
                if (MioApplication.AplicacaoTipo != AplicacaoTipos.FrameSystem && MioApplication.AplicacaoTipo != AplicacaoTipos.Autocarro)
                {
                    TestLicence();
                }

                
            }
            catch (Exception e)
            {
                // The exception is only written to the console; the caller learns of it solely
                // through the false result.
                Console.Write(e);
                res = false;
            }

            // Raised on every exit, success or failure, as the last progress message.
            this.RaiseProgress(QuabeLor.Strings.MioResources.ACarregarDados_);
            return res;
        }
        private bool UpdateMe()
        {
            // Only the exact, case-sensitive value "off" disables updates; a missing key or any
            // other text such as "Off" leaves them on.
            if (QuabeLor.SIGE3.Application.Config.Config.GetAppConfig("Update") != "off")
                return true;
            else
                return false;
        }
        private bool VerificaSigeServer()
        {
            // Only Autocarro runs without the SIGE server; every other type, including Nenhuma,
            // returns true.
            switch (App.Tipo)
            {
                case AplicacaoTipos.Autocarro:
                    return false;
            }

            return true;
        }
        public void Stop()
        {
            Stop(true);
        }
        /// <summary>
        /// With raise false the server is closed quietly, for callers that are already shutting
        /// down and must not re-enter the close handlers.
        /// </summary>
        public void Stop(bool raise)
        {

            if (sigeServer != null)
                sigeServer.Close();

            if (raise)
                RaiseCloseApplication();
        }
        #endregion

        #region Test
        private void TestAppConfig()
        {
            RaiseProgress(QuabeLor.Strings.MioResources.ACArregarConfiguracoes_);
            // Only the file name is kept, so the check is relative to the current working
            // directory; for an executable "C:\App\Gestor.exe" it looks for "Gestor.exe.Config"
            // there.
            string ConfigFile = Path.GetFileName(System.Windows.Forms.Application.ExecutablePath) + ".Config";
            if (!File.Exists(ConfigFile))
            {
                // The handler receives that bare file name and is expected to create the file;
                // nothing here re-checks that it exists.
                RaiseCreateAppConfig(ConfigFile);
            }
        }
        private bool ConnectSIGEServer()
        {
            RaiseProgress(QuabeLor.Strings.MioResources.ALigarServidor_);
            sigeServer = new QuabeLor.SIGE3.Application.SIGEServer.SIGEServer();
            // The handler is attached before the first Open2 so open failures raised during the
            // loop below are already routed.
            sigeServer.OnError += new QuabeLor.SIGE3.Application.SIGEServer.SIGEServer.EventError(sigeServer_OnError);

            bool opened = false;
            bool cont = true;
            // Loops until Open2 succeeds or the retry handler answers false; with no OnRetry
            // handler RaiseOnRetry returns true, so it keeps trying until it connects.
            while (!opened & cont)
            {
                opened = sigeServer.Open2();
                                
                if (!opened)
                    cont = RaiseOnRetry(RetryType.ConnectSIGESERVER);
            }
            return opened;
        }
        void sigeServer_OnError(SIGEServer.SIGEServer.Errors error)
        {
            // Open failures reported asynchronously by the server object go through the same retry
            // prompt as the connect loop.
            switch (error)
            {
                case QuabeLor.SIGE3.Application.SIGEServer.SIGEServer.Errors.OpenFail:
                    // If the retry handler returns false, the application is closed.
                    bool cont = RaiseOnRetry(RetryType.ConnectSIGESERVER);
                    if (!cont)
                    {
                        RaiseCloseApplication();
                    }
                    break;
                default:
                    // Any other server error is reported through OnError but with close false, so
                    // the application keeps running.
                    this.Error(Errors.Servidor_SIGE_em_baixo, false);
                    break;
            }
        }
        /// <summary>
        /// Asks the server whether this host and application type may start. Access, licence and
        /// unknown-host results are final and end the loop; a dead or updating server shows a
        /// message and offers a retry.
        /// </summary>
        private bool TestServerInUpdate()
        {
            RaiseProgress(QuabeLor.Strings.MioResources.VerificarServidorEstaActualizar);
            bool canStart = false;
            bool cont = true;
            while (!canStart & cont)
            {
                AppConnection appconn = sigeServer.CanStart(QuabeLor.Hardware.Computer.PC.HostName,Tipo);
                // The loop condition uses Ok, while the switch only decides the message and
                // whether to stop asking.
                canStart = appconn.Ok;
                switch (appconn.Result)
                {
                    case AppConnection.Results.Ok:
                        // DBconn is replaced only on an Ok result, so after the loop it holds the
                        // last accepted connection.
                        this.DBconn = appconn;
                        break;
                    case AppConnection.Results.AccessDenied:
                    case AppConnection.Results.LicenceFail:
                        MessageBox.Show(QuabeLor.Strings.MioResources.AcessoNegado, QuabeLor.Strings.MioResources.Erro, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        cont = false;
                        break;
                    case AppConnection.Results.HostNotFound:
                        MessageBox.Show(QuabeLor.Strings.MioResources.PostoDesconhecido, QuabeLor.Strings.MioResources.Erro, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        cont = false;
                        break;
                    case AppConnection.Results.ServerDead:
                        MessageBox.Show(QuabeLor.Strings.MioResources.OServidorNaoResponde_, QuabeLor.Strings.MioResources.Erro, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case AppConnection.Results.ServerUpdating:
                        MessageBox.Show(QuabeLor.Strings.MioResources.FalhaComunicacaoServidor, QuabeLor.Strings.MioResources.Erro, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }

                // A retry is asked for only when the result was not final; final results already
                // cleared cont.
                if (!canStart & cont)
                    cont = RaiseOnRetry(RetryType.TestServerInUpdate);

                MioApplication.DoEvents();
            }
            if (canStart)
            {
                // The accepted connection is passed to the config so the update server used by
                // AutoUpdate comes from the server's reply.
                Config.SetUpdateServer(this.DBconn);
            }
            return canStart;
        }
        private string GetDBConnection()
        {
            // Returns an empty string before a connection has been set, instead of failing on the
            // null reference.
            if (DBconn == null)
                return "";
            return DBconn.DBConnection.ConnectionString;
        }
        private int GetDBErrorNumber()
        {
            // Zero stands for "no connection object" rather than a real failure number.
            if (DBconn == null)
                return 0;
            return DBconn.DBConnection.ConnectionFailedExeceptionNumber;
        }
        private bool TestDBConnection()
        {
            RaiseProgress(QuabeLor.Strings.MioResources.ALigarBaseDados);
            bool opened = false;
            bool cont = true;
            // Any exception from the probe counts as a failed connection and triggers the retry
            // prompt; the probe's returned time is discarded.
            while(!opened&cont)
            {
                try
                {
                    // GetNow is used as a cheap round trip to prove the database answers.
                    DateTime dt = Sige3AppBase.Database.GetNow();

                    opened = true;
                }
                catch
                {
                    cont = RaiseOnRetry(RetryType.ConecctionDB);
                }
            }
            return opened;
        }
        #endregion

        #region AutoUpdate

        bool CheckUpdateLicense()
        {
            // Returns true, so AutoUpdate always takes its update branch.
            return true;
        }
        private void AutoUpdate()
        {
            if (!CheckUpdateLicense())
            {
                try
                {
                    UpdateClient.Log(QuabeLor.Strings.MioResources.LicencaActualizacaoInvalida);
                    // Logging to both the update log and the Windows event log is attempted, and
                    // failures of either are swallowed so startup continues.
                    EventLog.WriteEntry(Tipo.ToString(), QuabeLor.Strings.MioResources.LicencaActualizacaoInvalida);
                }
                catch
                {
                }
            }
            else
            {
                RaiseProgress(QuabeLor.Strings.MioResources.ActualizacaoAutomatica);

                UpdateClient.ClearLog();

                string sServer = Config.UpdateServer;
                int iPort = Config.UpdatePort;

                // UpdateMode chooses between the verbose GUI mode and the no-callback mode below.
                string sMode = Config.UpdateMode;
                string path = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);

                UpdateClient.EvReport += new UpdateClient.ReportDelegate(UpdateClient_EvReport);
                // DBconn must already be set here; in Start it comes from either the server reply
                // or the local app config before this runs.
                UpdateClient upd = new UpdateClient(sServer, Config.EstablishmentUpdateUID, UpdateClient.GetLocalApplicationInfo(), DBconn.DBConnection.ConnectionString);

                upd.OnReportProgress += new UpdateClient.ProgressDelegate(upd_OnReportProgress);
                upd.OnCloseApp += new UpdateClient.CloseAppDelegate(upd_OnCloseApp);


                // Only the exact string "Verbose" selects the GUI mode; any other value, including
                // null, gives GUINoCallBack.
                if (sMode == "Verbose")
                    upd.GetUpdates(Mode.GUI, false);
                else
                    upd.GetUpdates(Mode.GUINoCallBack, false);

                // An empty progress message clears the update text before the database
                // compatibility check.
                RaiseProgress("");
                if (!upd.GetCanRanWithThisDB())
                {
                    MessageBox.Show(QuabeLor.Strings.MioResources.VersaoBDIncorrecta);
                    // The throw propagates to Start's catch, which turns it into a false result
                    // after the user has seen the message.
                    throw new Exception(QuabeLor.Strings.MioResources.VersaoBDIncorrecta);
                }
            }
        }

        void UpdateClient_EvReport(string Message)
        {
            UpdateClient.Log(Message);
        }
        /// <summary>
        /// The percentage is ignored; only the message text is logged.
        /// </summary>
        void upd_OnReportProgress(string Message, int Percent)
        {
            UpdateClient.Log(Message);
        }
        /// <summary>
        /// The updater can ask the application to close, for example to replace its own files; this
        /// forwards that to the host.
        /// </summary>
        void upd_OnCloseApp()
        {
            RaiseCloseApplication();
        }
        #endregion

        #region DBVersion

        private void TestDBVersion()
        {
            
            
            RaiseProgress(QuabeLor.Strings.MioResources.ConfirmarVersaoBD);

            Versao v = QuabeLor.Business.Config.Versao.Get(Sige3AppBase.Database);

            // Compares the version stored in the database with the one the business layer was
            // built for; any mismatch reports the error and closes.
            if (v.Versao != QuabeLor.BusinessLayer.Version.DBversion)
            {
                Error(Errors.Versao_de_BD_incompativel, true);
            }
        }

        #endregion

        #region Licence

        private void TestLicence()
        {
            RaiseProgress(QuabeLor.Strings.MioResources.VerificacaoLicencaAplicacao);
            // A failure here reports Posto_sem_permissao and raises close, but does not stop Start
            // from returning true.
            if (!TestPostoAplicacaoPermit())
            {
                Error(Errors.Posto_sem_permissao, true);
            }
        }
        private bool TestPostoAplicacaoPermit()
        {
            // Loads the application entries linked to this PC's station and accepts if any of them
            // matches the running application type.
            PostoAplicacaoList pap = new PostoAplicacaoList(Sige3AppBase.Database);
            pap.SelectByPosto(MioApplication.PostoPC);

            for (int i = 0; i < pap.Count; i++)
            {
                // Entries with no Aplicacao are skipped; an empty list or no matching type gives
                // false.
                if (pap[i].Aplicacao != null && pap[i].Aplicacao.Tipo == MioApplication.AplicacaoTipo)
                    return true;
            }
            return false;
        }
        #endregion

        #region Events
        public delegate void EventProgress(string msg);
        private EventProgress _onProgress;
        public event EventProgress OnProgress
        {
            add { _onProgress += value; }
            remove { _onProgress -= value; }
        }
        private void RaiseProgress(string msg)
        {
            if (_onProgress != null)
                _onProgress(msg);
        }

        public delegate bool EventRetry(RetryType motivo);
        public event EventRetry OnRetry;
        /// <summary>
        /// With no handler the answer is true, meaning keep retrying. With several handlers
        /// attached, a multicast delegate returns only the last handler's value.
        /// </summary>
        private bool RaiseOnRetry(RetryType motivo)
        {
            if (OnRetry == null)
                return true;
            return OnRetry(motivo);
        }

        public delegate void EventServerUpdating(bool ShowDialog);
        private EventServerUpdating _onServerUpdating;
        public event EventServerUpdating OnServerUpdating
        {
            add { _onServerUpdating += value; }
            remove { _onServerUpdating -= value; }
        }
        private void RaiseServerUpdating(bool ShowDialog)
        {
            if (_onServerUpdating != null)
                _onServerUpdating(ShowDialog);
        }

        public delegate void EventCloseApplication();
        private EventCloseApplication _onCloseApplication;
        public event EventCloseApplication OnCloseApplication
        {
            add { _onCloseApplication += value; }
            remove { _onCloseApplication -= value; }
        }
        private void RaiseCloseApplication()
        {
            if (_onCloseApplication != null)
                _onCloseApplication();
        }

        public delegate bool EventDatabaseConnectionError();
        private EventDatabaseConnectionError _onDBConnError;
        public event EventDatabaseConnectionError OnDatabaseConnectionError
        {
            add { _onDBConnError += value; }
            remove { _onDBConnError -= value; }
        }
        /// <summary>
        /// Unlike RaiseOnRetry, the default with no handler is false.
        /// </summary>
        private bool RaiseDatabaseConnectionError()
        {
            if (_onDBConnError != null)
                return _onDBConnError();
            return false;
        }

        public delegate void EventCreateAppConfig(string fileName);
        private EventCreateAppConfig _onCreateAppConfig;
        public event EventCreateAppConfig OnCreateAppConfig
        {
            add { _onCreateAppConfig += value; }
            remove { _onCreateAppConfig -= value; }
        }
        private void RaiseCreateAppConfig(string fileName)
        {
            if (_onCreateAppConfig != null)
                _onCreateAppConfig(fileName);
        }
        #endregion

        #region Event Error
        public enum Errors
        {
            Versao_de_BD_incompativel,
            Posto_sem_permissao,
            Servidor_SIGE_em_baixo
        }
        public delegate void EventError(Errors error);
        public event EventError OnError;
        /// <summary>
        /// OnError fires before close is raised, so handlers can still show the error while the
        /// application is open.
        /// </summary>
        private void Error(Errors error, bool close)
        {
            if (OnError != null)
                OnError(error);
            if (close)
                RaiseCloseApplication();
        }
        #endregion

        #region Singleton
        private static Application _app;
        public static Application App
        {
            get { return GetApp(); }
        }
        /// <summary>
        /// Creates a placeholder of type Nenhuma when nothing has been constructed yet; a later
        /// constructor call replaces it.
        /// </summary>
        private static Application GetApp()
        {
            if (_app == null)
                _app = new Application(AplicacaoTipos.Nenhuma);
            return _app;
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Raises close on the singleton, so only handlers attached to App's instance are called.
        /// </summary>
        public static void Close()
        {
            Application.App.RaiseCloseApplication();
        }
        #endregion

        #region InterProcess
        public static ServerModes GetServerMode()
        {
            // Before ConnectSIGEServer, or for Autocarro, there is no server and the mode is Null.
            if (sigeServer == null)
                return ServerModes.Null;
            return sigeServer.GetServerMode();
        }
        #endregion

        public delegate bool EventShowMsgboxTime(string title, string msg, int time);
        private static EventShowMsgboxTime onShowMsgboxTime;
        public static event EventShowMsgboxTime OnShowMsgboxTime
        {
            add { onShowMsgboxTime += value; }
            remove { onShowMsgboxTime -= value; }
        }
        /// <summary>
        /// Static so any code can ask the host to show a timed message box; with no handler it
        /// returns false.
        /// </summary>
        public static bool RaiseShowMsgboxTime(string title, string msg, int time)
        {
            if (onShowMsgboxTime == null)
                return false;
            return onShowMsgboxTime(title, msg, time) ;
        }

        /// <summary>
        /// Reads the singleton's type rather than this instance's; types not listed, such as
        /// Nenhuma, give an empty string.
        /// </summary>
        public string GetAppName()
        {
            switch (_app.Tipo)
            {
                case AplicacaoTipos.Facturacao:
                    return QuabeLor.Strings.MioResources.Facturacao;
                case AplicacaoTipos.Gestor:
                    return QuabeLor.Strings.MioResources.Gestor;
                case AplicacaoTipos.Porteiro:
                    return QuabeLor.Strings.MioResources.Porteiro;
                case AplicacaoTipos.POS:
                    return QuabeLor.Strings.MioResources.POS;
                case AplicacaoTipos.Refeitorio:
                    return QuabeLor.Strings.MioResources.Refeitorio;
                case AplicacaoTipos.Autocarro:
                    return QuabeLor.Strings.MioResources.Autocarro;
                case AplicacaoTipos.Atendimento:
                    return QuabeLor.Strings.MioResources.Atendimento;
                case AplicacaoTipos.OndeEstas:
                    return QuabeLor.Strings.MioResources.OndeEstas;
                case AplicacaoTipos.GestaoEspacos:
                    return QuabeLor.Strings.MioResources.GestaoEspacos;
                case AplicacaoTipos.Monitorizacao:
                    return QuabeLor.Strings.MioResources.Monitorizacao;
            }
            return "";
        }

        public System.Drawing.Icon GetAppIcon()
        {
            // MonitorEntradas reuses the Porteiro icon; unlisted types such as Monitorizacao,
            // which does have a name above, get null.
            switch (_app.Tipo)
            {
                case AplicacaoTipos.Facturacao:
                    return Resources.Resources.GetIcon("FACTURACAOICON");
                case AplicacaoTipos.Gestor:
                    return Resources.Resources.GetIcon("GESTORICON");
                case AplicacaoTipos.Porteiro:
                    return Resources.Resources.GetIcon("PORTEIROICON");
                case AplicacaoTipos.MonitorEntradas:
                    return Resources.Resources.GetIcon("PORTEIROICON");
                case AplicacaoTipos.POS:
                    return Resources.Resources.GetIcon("POSICON");
                case AplicacaoTipos.Refeitorio:
                    return Resources.Resources.GetIcon("REFEITORIOICON");
                case AplicacaoTipos.Autocarro:
                    return Resources.Resources.GetIcon("BusMobile");
                case AplicacaoTipos.Atendimento:
                    return Resources.Resources.GetIcon("Atendimento");
                case AplicacaoTipos.OndeEstas:
                    return Resources.Resources.GetIcon("ONDEICON");
                case AplicacaoTipos.GestaoEspacos:
                    return Resources.Resources.GetIcon("GEST_ESPACOS");
                case AplicacaoTipos.Ocorrencias:
                    return Resources.Resources.GetIcon("OCORRENCIASICON");

            }
            return null;
        }


        public System.Drawing.Bitmap GetLoginBGImage()
        {
            // For Gestor, Porteiro and MonitorEntradas, POS, Refeitorio and GestaoEspacos the
            // IsUnicard flag chooses an alternate bitmap; the other listed types have one image
            // each, and unlisted types get null.
            switch (_app.Tipo)
            {
                case AplicacaoTipos.Facturacao:
                    return Resources.Resources.GetBitmap("loginfac");
                case AplicacaoTipos.Gestor:
                    if (Sige3AppBase.Instance.IsUnicard)
                        return Resources.Resources.GetBitmap("UNI_ges_login");
                    else
                        return Resources.Resources.GetBitmap("GESTORLOGIN");
                case AplicacaoTipos.Porteiro:
                case AplicacaoTipos.MonitorEntradas:
                    if (Sige3AppBase.Instance.IsUnicard)
                        return Resources.Resources.GetBitmap("UNI_Por_login");
                    else
                        return Resources.Resources.GetBitmap("loginpor");
                case AplicacaoTipos.POS:
                    if (Sige3AppBase.Instance.IsUnicard)
                        return Resources.Resources.GetBitmap("UNI_POS_LOGIN");
                    else
                        return Resources.Resources.GetBitmap("loginpos");
                case AplicacaoTipos.Refeitorio:
                    if (Sige3AppBase.Instance.IsUnicard)
                        return Resources.Resources.GetBitmap("UNI_Ref_login");
                    else
                        return Resources.Resources.GetBitmap("loginref");
                case AplicacaoTipos.Atendimento:
                    return Resources.Resources.GetBitmap("loginAtendimento");
                case AplicacaoTipos.Autocarro:
                    return Resources.Resources.GetBitmap("loginautocarro");
                case AplicacaoTipos.OndeEstas:
                    return Resources.Resources.GetBitmap("loginONDE");
                case AplicacaoTipos.GestaoEspacos:
                    if (Sige3AppBase.Instance.IsUnicard)
                        return Resources.Resources.GetBitmap("UNI_gest_esp_login");
                    else
                        return Resources.Resources.GetBitmap("loginesp");
                case AplicacaoTipos.Ocorrencias:
                    return Resources.Resources.GetBitmap("OCORRENCIASLOGIN");
                case AplicacaoTipos.MapaCargas:
                    return Resources.Resources.GetBitmap("CA_Login");

            }

            return null;
        }
        
    }

}
