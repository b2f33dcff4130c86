using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using QuabeLor.Applications.Configs;
using QuabeLor.Applications.Hard;
using QuabeLor.Applications.Infos;
using QuabeLor.Data;
using QuabeLor.Net.Frames;
using QuabeLor.Types.Enums;

namespace QuabeLor.Applications
{
    /// <summary>
    /// Base of every application: one instance a process (Instance), with its configuration, info,
    /// database and hardware. Start runs the start sequence through the hooks below; Stop ends it.
    /// </summary>
    public abstract class MioApplicationBase
    {
        private static MioApplicationBase _instance;
        private static MioConfigBase _config;
        private static MioAplicationInfo _info;
        private static readonly HardwareList _hardware = new HardwareList();
        private static readonly object loglock = new object();
        private IComputerBase _computer;
        private bool _started;

        protected IDBBase _database;

        public event Sub OnCloseApplication;
        public event Action<string> OnProgress;

        /// <summary>
        /// The new application becomes Instance together with its configuration, server client
        /// and database, so the derived constructors already reach them.
        /// </summary>
        protected MioApplicationBase()
        {
            _instance = this;
            _config = CreateConfig();
            if (this is IAppMioSrvClient)
                (this as IAppMioSrvClient).CreateServer(this);
            _database = (this as IMioAppDatabase)?.CreateDatabase();
            _info = CreateInfo();
        }

        public static MioApplicationBase Instance
        {
            get { return _instance; }
        }

        public static MioConfigBase Config
        {
            get { return _config; }
        }

        public static MioAplicationInfo Info
        {
            get { return _info; }
        }

        public static HardwareList Hardware
        {
            get { return _hardware; }
        }

        public static DateTime Now
        {
            get { return DateTime.Now; }
        }

        /// <summary>
        /// True from the moment the application starts stopping.
        /// </summary>
        public static bool Closing { get; private set; }

        /// <summary>
        /// Set when the application must close without asking anything more.
        /// </summary>
        public static bool ForceClosing { get; set; }

        /// <summary>
        /// School year the reports use; 0 until a report chooses one.
        /// </summary>
        public static long AnoLectivoReports { get; set; }

        public IDBBase Database
        {
            get { return _database; }
        }

        public string DataBaseVersion { get; set; }

        public bool DebugInFile { get; set; }

        public virtual bool DoUpdate { get; set; }

        public Form MainForm { get; set; }

        public bool IsForms
        {
            get { return this is IMioAppForms; }
        }

        public virtual bool IsValnotra
        {
            get { return false; }
        }

        public IComputerBase Computer
        {
            get
            {
                if (_computer == null && _info != null)
                    _computer = _info.LoadComputer();
                return _computer;
            }
            set { _computer = value; }
        }

        public abstract string Ppass { get; }
        public abstract string Name { get; }
        public abstract int Aplicacao { get; }
        public abstract QuabeLor.Licences.SistemaTipos Sistema { get; }
        public abstract string SysID { get; }
        public abstract string NomeRegisto { get; }

        public virtual string SecurityName
        {
            get { return Name; }
        }

        public virtual int TempoDuplaPassagem
        {
            get { return 0; }
        }

        public virtual bool VerificaBloqueados
        {
            get { return false; }
        }

        /// <summary>
        /// Start sequence: app config file, database test, update, then the after-start hooks.
        /// A failing step is logged and thrown to the host.
        /// </summary>
        public void Start()
        {
            Closing = false;
            ForceClosing = false;
            Log(Name + ": a iniciar");
            try
            {
                if (Config != null && Config.NeedAppConfig && this is IMioAppConfig && !File.Exists(MioConfigBase.AppConfigFile) && !TestAppConfig())
                {
                    using (var file = File.CreateText(MioConfigBase.AppConfigFile))
                        (this as IMioAppConfig).CreateAppConfig(file);
                }
                TestDatabase();
                if (DoUpdate)
                {
                    BeforeUpdate();
                    Update();
                }
                AfterUpdate();
                if (Closing)
                {
                    Log(Name + ": não iniciado", EventLogEntryType.Warning);
                    return;
                }
                HardwareInitList();
                StartAfter();
            }
            catch (Exception ex)
            {
                Log(Name + ": erro ao iniciar: " + ex, EventLogEntryType.Error);
                throw;
            }
        }

        public void Stop()
        {
            Closing = true;
            try
            {
                StopBefore();
            }
            finally
            {
                _started = false;
                Log(Name + ": parado");
            }
        }

        protected abstract MioConfigBase CreateConfig();

        protected abstract MioAplicationInfo CreateInfo();

        protected virtual bool TestAppConfig()
        {
            return true;
        }

        /// <summary>
        /// Reads the database clock once; a connection that fails throws from here.
        /// </summary>
        protected virtual void TestDatabase()
        {
            if (_database != null)
                Log(Name + ": base de dados " + _database.GetNow().ToString("yyyy-MM-dd HH:mm:ss"));
        }

        public virtual void BeforeUpdate()
        {
        }

        public virtual bool Update()
        {
            return false;
        }

        public virtual void AfterUpdate()
        {
            AfterUpdate(Name);
        }

        public virtual void AfterUpdate(string nome)
        {
        }

        /// <summary>
        /// Logs the start once, however many of the after-start hooks reach it, and not when the
        /// application is closing (a refused start).
        /// </summary>
        protected virtual void StartAfter()
        {
            if (_started || Closing)
                return;
            _started = true;
            Log(Name + ": iniciado");
        }

        protected virtual void StopBefore()
        {
            _hardware.Clear();
        }

        public virtual void HardwareInitList()
        {
            _hardware.Clear();
        }

        public void AddHardware(Periferico periferico)
        {
            _hardware.Add(periferico);
        }

        public virtual ConnectConnectionResponse GetConnectPermission(string MaquinaNome, int aplicacaotipo, long operador, long EntidadeID)
        {
            return new ConnectConnectionResponse(false);
        }

        public virtual void GetCloseConnection(string MaquinaNome)
        {
        }

        public virtual string getAplicationName(long id)
        {
            return "";
        }

        public virtual string getComputerName(long id)
        {
            return "";
        }

        public virtual string getOperatorName(long id)
        {
            return "";
        }

        public virtual SecurityResult CheckSecurity(ActionType actionType, string ActionName)
        {
            return SecurityResult.Error(ActionName);
        }

        public virtual decimal MaxValorDevolucao()
        {
            return 0;
        }

        public virtual bool DoPermiteTransferencia()
        {
            return false;
        }

        public virtual bool MultiEntidade()
        {
            return false;
        }

        public virtual IComputerBase GetFirstGestor()
        {
            return null;
        }

        public virtual bool IsValidoHardware(string chave)
        {
            return false;
        }

        public virtual string GetEntidadeActualIDToStr()
        {
            return "";
        }

        public virtual void SetEntidadeIfNull2()
        {
        }

        /// <summary>
        /// Asks the host to close the application (the host then calls Stop).
        /// </summary>
        public void RaiseCloseApplication()
        {
            Closing = true;
            Log(Name + ": fecho pedido");
            OnCloseApplication?.Invoke();
        }

        public void RaiseProgress(string msg)
        {
            OnProgress?.Invoke(msg);
        }

        public virtual void ShowError(string msg)
        {
            if (this is IMioAppForms)
                (this as IMioAppForms).ShowError(msg, false);
            else
                Log(msg, EventLogEntryType.Error);
        }

        public static long GetOperadorID()
        {
            if (Info == null || Info.Operator == null)
                return 0;
            return Info.Operator.ID;
        }

        /// <summary>
        /// Runs the delegate on the main form's thread when there is one, else on this thread.
        /// </summary>
        public static object Invoke(Delegate method, params object[] args)
        {
            var form = Instance == null ? null : Instance.MainForm;
            if (form != null && form.InvokeRequired)
                return form.Invoke(method, args);
            return method.DynamicInvoke(args);
        }

        /// <summary>
        /// Forms restart the process; other applications ask their host to close.
        /// </summary>
        public static void Restart()
        {
            Log("Restart");
            if (Instance != null && Instance.IsForms)
                System.Windows.Forms.Application.Restart();
            else if (Instance != null)
                Instance.RaiseCloseApplication();
        }

        public static string LogFolder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs"); }
        }

        public static void Log(string msg)
        {
            Log(msg, EventLogEntryType.Information);
        }

        /// <summary>
        /// One line a message in Logs/&lt;name&gt;_yyyyMMdd.log beside the program; console
        /// applications also write it to the console. A log that can't be written is skipped.
        /// </summary>
        public static void Log(string msg, EventLogEntryType tipo)
        {
            string nome = Instance == null ? "Mio" : Instance.Name;
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + tipo + " " + msg;
            if (Instance is IMioConsole)
                Console.WriteLine(line);
            WriteFile(nome, line);
        }

        public static void Log(Exception ex)
        {
            Log(ex.ToString(), EventLogEntryType.Error);
        }

        public static void LogCustomInFile(string ficheiro, string msg)
        {
            WriteFile(ficheiro, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + msg);
        }

        public static void WriteEventLog(string msg)
        {
            Log(msg, EventLogEntryType.Warning);
        }

        private static void WriteFile(string nome, string line)
        {
            lock (loglock)
            {
                try
                {
                    Directory.CreateDirectory(LogFolder);
                    File.AppendAllText(Path.Combine(LogFolder, nome + "_" + DateTime.Now.ToString("yyyyMMdd") + ".log"), line + Environment.NewLine);
                }
                catch
                {
                }
            }
        }
    }
}
