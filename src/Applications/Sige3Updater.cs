/*
 * Polls the database every 60 seconds for updates marked available and allowed. When one for the
 * running application is newer than the entry assembly's version, it runs the update on a
 * background thread. The timer is static, so every Sige3Updater shares it, and Start must be
 * called to enable it. The update thread takes a static lock, calls AutoUpdate to fetch and apply
 * updates through UpdateClient, and restarts the application when that reports success. A close
 * request from UpdateClient either exits the Windows Forms loop or raises the application's close
 * event.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Reflection;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using QuabeLor.ApplicationUpdate;
using QuabeLor.Sige3.Business;
using QuabeLor.Applications;
using QuabeLor.Data.Sige3;
using QuabeLor.DataAccess;
using System.Data.Common;
using QuabeLor.Business.Utilizadores;
using System.Threading;

namespace QuabeLor.Applications
{
    public class Sige3Updater
    {
        MioApplicationBase _app;
        /// <summary>
        /// The interval is in milliseconds, and each constructor adds another Elapsed handler to
        /// this shared timer.
        /// </summary>
        static System.Timers.Timer timerCheckUpdateAvialable = new System.Timers.Timer(60000);

        public Sige3Updater(MioApplicationBase app)
        {
            _app = app;
            timerCheckUpdateAvialable.Elapsed += new ElapsedEventHandler(timerCheckUpdateAvialable_Elapsed);
        }

        void timerCheckUpdateAvialable_Elapsed(object sender, ElapsedEventArgs e)
        {
            MioApplicationBase.Log("timerCheckUpdateAvialable_Elapsed start");
            string Connection = Sige3AppBase.Database.ConnectionString;
            var Data = new DatabaseHelper(Connection);
            try
            {
                // The timer is off for the whole tick and turned back on in finally, so ticks do
                // not overlap while the query runs and polling resumes even when the body throws.
                timerCheckUpdateAvialable.Enabled = false;
                
                var __reader4 = Data.ExecuteReader(@"SELECT AppID,Versao from tblUpdatesDisponiveis 
                                                 where deleted=0 and AllowUpdate=1 order by data asc");

                while (__reader4.Read())
                {
                    string AppID = __reader4.GetString(0);
                    string Versao = __reader4.GetString(1);
                    if (AppID == "cff57ff6-edf4-43e4-8395-72ec17fcd57d")
                    {
                        Version v = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
                        var tmp = Array.ConvertAll<string, int>(Versao.Split('.'), p => int.Parse(p));
                        if (tmp[0] > v.Major
                            || (tmp[0] == v.Major && tmp[1] > v.Minor)
                            || (tmp[0] == v.Major && tmp[1] == v.Minor && tmp[2] > v.Build)
                            || (tmp[0] == v.Major && tmp[1] == v.Minor && tmp[2] == v.Build && tmp[3] > v.Revision))
                        {
                            if (Sige3AppBase.Instance.MainForm != null)
                            {
                                // With a main form, the thread is created and started from the UI
                                // thread through Invoke; the update itself still runs on the new
                                // thread.
                                Sige3AppBase.Instance.MainForm.Invoke(new Sub(() =>
                                {
                                    thread = new Thread(Update);
                                    thread.Start();
                                }));
                            }
                            else
                            {
                                thread = new Thread(Update);
                                thread.Start();
                            }

                        }
                    }
                }
                __reader4.Close();
            }
            finally
            {
                Data.Dispose();
                timerCheckUpdateAvialable.Enabled = true;
            }
        }

        private static readonly object autoUpdateock = new object();

        Thread thread = null;

        private void Update()
        {
            // Serialises updates: several qualifying rows or ticks can each start a thread, but
            // only one AutoUpdate runs at a time.
            lock (autoUpdateock)
            {
                var res = AutoUpdate();
                MioApplicationBase.Invoke(new Sub(() =>
                    {
                        MioApplicationBase.Log("Update inicio");
                        if (res)
                        {
                            MioApplicationBase.Log("timerCheckUpdateAvialable stop");
                            MioApplicationBase.Restart();
                        }
                    }));
            }
        }

        public void Start()
        {
            timerCheckUpdateAvialable.Enabled = true;
        }

        public bool AutoUpdate()
        {
            UpdateClient upd = null;
            var results = false;
            try
            {
                if (!(_app is IMioAppDatabase))
                {
                    return false;
                }
                UpdateClient.ClearLog();
                // The connection is asked for twice: a null on the first request gets one retry
                // before the method gives up with false.
                var connection = (_app as IMioAppDatabase).GetUpdateConnectionString2();
                if (connection == null)
                {
                    connection = (_app as IMioAppDatabase).GetUpdateConnectionString2();
                }
                if (connection == null)
                {
                    return false;
                }
                var Path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

                UpdateClient.EvReport += new UpdateClient.ReportDelegate(UpdateClient_EvReport);
                upd = new UpdateClient(connection.Url, connection.EstablishmentUpdateUID, UpdateClient.GetLocalApplicationInfo(), _app.Database.ConnectionString);
                upd.OnReportProgress += new UpdateClient.ProgressDelegate(upd_OnReportProgress);
                upd.OnCloseApp += new UpdateClient.CloseAppDelegate(upd_OnCloseApp);

                upd.DBversion = _app.DataBaseVersion;

                // Services use Updater mode with the extra flag set; other applications use Update
                // mode.
                if (!(_app is IMioService))
                    results = upd.GetUpdates(Mode.Update, false);
                else
                    results = upd.GetUpdates(Mode.Updater, true);
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user on the UI side and logged as an error, and the
                // method then returns false.
                MioApplicationBase.Invoke(new Sub(() =>
                {
                    Sige3AppBase.Instance.ShowError("Erro ao iniciar a atualização:" + ex.ToString());
                }));
                MioApplicationBase.Log("Erro ao iniciar a atualização:" + ex.ToString(), System.Diagnostics.EventLogEntryType.Error);
            }
            return results;

        }

        void UpdateClient_EvReport(string Message)
        {
            UpdateClient.Log(Message);
        }

        private void upd_OnReportProgress(string Message, int Percent)
        {
            UpdateClient.Log(Message);
        }

        private void upd_OnCloseApp()
        {
            // Windows Forms apps set ForceClosing before Application.Exit; other apps are asked to
            // close through RaiseCloseApplication.
            if (_app.IsForms)
            {
                MioApplicationBase.ForceClosing = true;
                Application.Exit();
            }
            else
                _app.RaiseCloseApplication();
        }

    }
}
