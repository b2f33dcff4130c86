using System;
using System.IO;
using System.Net;
using System.Reflection;

namespace QuabeLor.ApplicationUpdate
{
    /// <summary>
    /// Client of the update server (UpdateUrl): asks it for the latest version of the running
    /// program for this establishment, GET Url?app=&lt;name&gt;&amp;version=&lt;version&gt;&amp;uid=&lt;establishment&gt;,
    /// whose answer is that version's number. It reports what it finds; it installs nothing
    /// itself, so GetUpdates answers false (the program need not close or restart).
    /// </summary>
    public class UpdateClient
    {
        public delegate void ReportDelegate(string Message);
        public delegate void ProgressDelegate(string Message, int Percent);
        public delegate void CloseAppDelegate();

        public static event ReportDelegate EvReport;
        public event ProgressDelegate OnReportProgress;
        public event CloseAppDelegate OnCloseApp;

        private static readonly object loglock = new object();
        private readonly string _url;
        private readonly string _establishmentUID;
        private readonly AssemblyName _application;

        public UpdateClient(string url, string establishmentUID, AssemblyName application, string connectionString)
        {
            _url = url;
            _establishmentUID = establishmentUID;
            _application = application;
        }

        /// <summary>
        /// Version of the database the running program expects.
        /// </summary>
        public string DBversion { get; set; }

        private static string LogFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", "Update.log"); }
        }

        /// <summary>
        /// Name and version of the running program.
        /// </summary>
        public static AssemblyName GetLocalApplicationInfo()
        {
            return (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName();
        }

        public static void ClearLog()
        {
            lock (loglock)
                File.Delete(LogFile);
        }

        public static void Log(string message)
        {
            lock (loglock)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(LogFile));
                File.AppendAllText(LogFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
            }
        }

        private void Report(string message, int percent)
        {
            EvReport?.Invoke(message);
            OnReportProgress?.Invoke(message, percent);
        }

        /// <summary>
        /// Whether the program can run with its database after GetUpdates: true, as GetUpdates
        /// changes neither.
        /// </summary>
        public bool GetCanRanWithThisDB()
        {
            return true;
        }

        /// <summary>
        /// Asks the update server and reports whether a newer version is there (mode says how it
        /// would be installed). False: nothing was installed.
        /// </summary>
        public bool GetUpdates(Mode mode, bool silent)
        {
            if (string.IsNullOrEmpty(_url))
            {
                Report("Sem endereço de atualizações", 100);
                return false;
            }
            string url = _url + (_url.Contains("?") ? "&" : "?") + "app=" + Uri.EscapeDataString(_application.Name)
                + "&version=" + _application.Version + "&uid=" + Uri.EscapeDataString(_establishmentUID ?? "");
            Report("A verificar atualizações: " + url, 0);
            try
            {
                var request = WebRequest.Create(url);
                request.Timeout = 15000;
                using (var response = request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    Version ultima;
                    if (Version.TryParse(reader.ReadToEnd().Trim(), out ultima) && ultima > _application.Version)
                        Report("Atualização disponível: " + ultima + " (" + mode + ")", 100);
                    else
                        Report("Sem atualizações", 100);
                }
            }
            catch (Exception ex)
            {
                Report("Servidor de atualizações indisponível: " + ex.Message, 100);
            }
            return false;
        }
    }
}
