/*
 * Wraps a SIGEServerClient connection and re-raises its access, canteen and error events to
 * outside handlers, while handling system frames itself. Server-mode frames update a cached mode,
 * and a shutdown frame powers the machine off. GetServerMode and CanStart send a frame, then spin
 * on MioApplication.DoEvents until the reply handler or a timer clears a wait condition. They
 * block their caller while still calling DoEvents. The active flag keeps Open, Open2 and Close
 * from repeating themselves.
 */
namespace QuabeLor.SIGE3.Application.SIGEServer
{

    using Business;
    using Business.ServerSIGE;
    using Business.ServerSIGE.Classes;
    using Types.Enums2;

    using Hardware.Computer;

    using System.Timers;

    public class SIGEServer
    {
        /// <summary>
        /// The single client; its handlers are attached once in the constructor and stay for the
        /// object's life.
        /// </summary>
        private SIGEServerClient tcp;
        private bool active;

        private Timer timerOpenDelay;

        #region SERVER CONSTS

        /// <summary>
        /// Last server mode the server reported; GetServerMode sets it to Null and waits for
        /// RaiseSystemServer to replace it.
        /// </summary>
        private FrameSystem.ServerModes _mode;

        #endregion

 #region AppConnection

        Timer timerAppConn;
        AppConnection appConn;
        /// <summary>
        /// appConn holds the reply to CanStart and is null after a timeout; wait_appConn stays true
        /// until a reply or the timeout arrives.
        /// </summary>
        AppConnection appConnSent;
        bool wait_appConn = false;

        #endregion

        #region Init

        public SIGEServer()
        {
            InitEvents();
            tcp = new SIGEServerClient();
            tcp.OnAppConnection += new SIGEServerClient.EventAppConnection(tcp_OnAppConnection);
            tcp.OnAccess += new SIGEServerClient.EventAccess(tcp_OnAccess);
            tcp.OnError += new SIGEServerClient.EventError(tcp_OnError);
            tcp.OnRefeitorio += new SIGEServerClient.EventRefeitorio(tcp_OnRefeitorio);
            tcp.OnSystem += new SIGEServerClient.EventSystem(tcp_OnSystem);
        }

        #endregion

        #region Open/Close

        public void Open()
        {
            if (active) return;
            tcp.Open();
            // active is set without any result from tcp.Open, so a later Open or Open2 returns at
            // once until Close runs.
            active = true;
        }

        public bool Open2()
        {
            if (active) return true;// usado para evitar abrir a ligação mais que uma vez
            // Unlike Open, the client's result decides active, and the 500 ms pause runs whether
            // or not the connection opened.
            active = tcp.Open2();
            OpenDelay(); // para a balança conseguir estabelecer a ligação
            return active;
        }

        /// <summary>
        /// Arms a 500 ms timer and keeps calling DoEvents until its Elapsed handler clears Enabled,
        /// giving a half-second pause; the timer is created once and reused.
        /// </summary>
        private bool OpenDelay()
        {
            if (timerOpenDelay == null)
            {
                timerOpenDelay = new Timer(500 /*ms*/);
                timerOpenDelay.Elapsed +=new ElapsedEventHandler(timerOpenDelay_Elapsed);
            }
            timerOpenDelay.Enabled = true;
            while (timerOpenDelay.Enabled) MioApplication.DoEvents();
            return true;
        }

        void timerOpenDelay_Elapsed(object sender, ElapsedEventArgs e)
        {
            timerOpenDelay.Enabled = false;
        }

        public void Close()
        {
            if (!active) return;
            tcp.Close();
            active = false;
        }

        #endregion

        #region External Events
        // eventos para uso externo 

        public enum Errors 
        { 
            OpenFail, SocketError
        }

        public delegate void EventAccess(Access access);
        public event EventAccess OnAccess;

        public delegate void EventRefeitorio(Refeitorios refeitorio);
        public event EventRefeitorio OnRefeitorio;

        void tcp_OnRefeitorio(Refeitorios refeitorio)
        {
            if (OnRefeitorio != null) OnRefeitorio(refeitorio);
        }
        void tcp_OnAccess(Access access)
        {
            if (OnAccess != null) OnAccess(access);
        }

        public delegate void EventError(Errors error);
        public event EventError OnError;
        void Error(Errors error)
        {
            if (OnError != null) OnError(error);
        }
        void tcp_OnError(SIGEServerClient.Errors error)
        {
            // Only OpenFail keeps its meaning; every other client error is reported as
            // SocketError.
            switch (error)
            {
                case SIGEServerClient.Errors.OpenFail:
                    Error(Errors.OpenFail);
                    break;
                default:
                    Error(Errors.SocketError);
                    break;
            }
        }

        #endregion

        #region FrameSystems

        private delegate void LEOnSystem(FrameSystem fs);
        private void tcp_OnSystem(FrameSystem fs)
        {
            // Frames from another thread are re-sent through Invoke so that RaiseSystem runs on
            // the main form's thread; with no main form they are handled on the calling thread.
            if(MioApplication.MainForm != null && MioApplication.MainForm.InvokeRequired) // invoke com controlos do form principal
                MioApplication.MainForm.Invoke(new LEOnSystem(tcp_OnSystem),new object[]{fs});
            else RaiseSystem(fs);
        }

        private void RaiseSystem(FrameSystem fs)
        {
            if (fs == null) return;
            // Frame types other than Server and Shutdown are ignored.
            switch (fs.Tipo)
            {
                case FrameSystem.Tipos.Server:
                    RaiseSystemServer(fs);
                    break;
                case FrameSystem.Tipos.Shutdown:
                    RaiseSystemShutdown(fs);
                    break;
            }
        }

        private void RaiseSystemServer(FrameSystem fs)
        {
            if (fs == null) return;

            // Only ServerMode events change state; other server events are ignored.
            switch (fs.Evento)
            {
                case FrameSystem.Eventos.ServerMode:
                    _mode = fs.ServerMode;
                    break;
            }
        }

        private void RaiseSystemShutdown(FrameSystem fs)
        {
            if (fs == null) return;

            switch (fs.Evento)
            {
            	case FrameSystem.Eventos.ShutdownNow:
                    // Sounds a 1000 Hz tone for one second before asking the machine to power off.
                    System.Console.Beep(1000, 1000);
                    PC.Shutdown(PC.ShutDownTypes.Desligar);
                    break;
            }
        }

        #endregion

        #region Raise Events

        private void InitEvents()
        {

        }

        #endregion

        #region Public Internal Functions

        /// <summary>
        /// obter o modo do servidor
        /// </summary>
        internal FrameSystem.ServerModes GetServerMode()
        {
            _mode = FrameSystem.ServerModes.Null;
            // Returns only after a ServerMode frame, arriving through tcp_OnSystem and
            // RaiseSystemServer, sets _mode to a non-Null value.
            FrameSystem fs = FrameSystem.FServerMode();
            tcp.SendSystemFrame(fs);
            while (_mode == FrameSystem.ServerModes.Null) MioApplication.DoEvents();
            return _mode;
        }

        /// <summary>
        /// verificar se o servidor está a actualizar alguma aplicação
        /// </summary>
        internal bool ServerIsUpdating()
        {
            return GetServerMode() == FrameSystem.ServerModes.Update;
        }

        #endregion

        #region Internal Functions

        /// <summary>
        /// observa se pode iniciar uma aplicação que querer verificar a ligação ao servidor.
        /// </summary>
        /// <param name="tipo">tipo de aplicação que deseja iniciar</param>
        /// <returns>AppConnection [ServerDead] se não conseguir estabelecer ligação ao servidor</returns>
        internal AppConnection CanStart(string hostName, AplicacaoTipos tipo)
        {
            // The flag is set and the 3000 ms timer armed before sending, so either a fast reply
            // or the timeout can end the wait. For example, no reply within 3 s leaves appConn
            // null and yields a ServerDead result for the same host and type.
            wait_appConn = true;
            InitTimerAppConn();
            timerAppConn.Enabled = true;
            appConnSent = new AppConnection(hostName, tipo);
            tcp.SendAppConnection(appConnSent);
            while (wait_appConn) MioApplication.DoEvents();

            if (appConn == null)
                return new AppConnection(hostName, tipo, AppConnection.Results.ServerDead);
            return appConn;
        }

        void tcp_OnAppConnection(AppConnection msg)
        {
            // Stops the timeout timer, stores the reply and releases the waiting CanStart.
            timerAppConn.Enabled = false;
            appConn = msg;
            wait_appConn = false;
        }

        void InitTimerAppConn()
        {
            // The timer is created once and reused by later CanStart calls.
            if (timerAppConn != null) return;
            timerAppConn = new Timer(3000);
            timerAppConn.Elapsed += new ElapsedEventHandler(timerAppConn_Elapsed);
        }

        void timerAppConn_Elapsed(object sender, ElapsedEventArgs e)
        {
            timerAppConn.Enabled = false;
            // Marks the timeout with no reply so CanStart stops waiting and returns ServerDead.
            appConn = null;
            wait_appConn = false;

        }

        #endregion
    }
}
