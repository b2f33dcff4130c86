/*
 * Keeps a TCP link to the server named in the application configuration and splits the incoming
 * text into frames marked by "$" and "%". Each frame becomes a typed event such as OnAccess,
 * OnCardReaded or OnAppConnection. A failed Open or a missed ping starts a 2-second retry timer
 * that calls Open again until it succeeds or Close is called. The server pings with "P" and the
 * client answers "p"; after each answer, 5 seconds without any frame closes the link and raises
 * OnError. Hardware methods send command frames back over the same link.
 */
using System;
using QuabeLor.Net;
using QuabeLor.Types;
using System.Timers;
using QuabeLor.Business.ServerSIGE.Classes;
using QuabeLor.Comunications.Frames;
using QuabeLor.Business.Hardware.Money;

namespace QuabeLor.Business.ServerSIGE
{
	public class SIGEServerClient
	{
		public delegate void EventAccess(Access access);
		public delegate void EventRefeitorio(Refeitorios refeitorio);
		public delegate void EventCardReaded(CardReader card);
		public delegate void EventDisplay(Display display);
		public delegate void EventCoinReader(CoinReader coinReader);
		public delegate void EventNoteReader(NoteReader noteReader);
		public delegate void EventShutdown(bool now);
		public delegate void EventError(Errors error);
		public delegate void EventDebug(string msg);
		public delegate void EventSystem(FrameSystem msg);
		public delegate void EventAppConnection(AppConnection msg);
		string ip;
		int port;
		TCPClient2 tcp;
		bool active;
		/// <summary>
		/// Set to 1 by a "UP1" frame and to 0 by a "UP0" frame.
		/// </summary>
		int canStart;
		/// <summary>
		/// Holds received text that does not yet form a full frame; it is guarded by bufferLock
		/// because both socket callbacks and Open change it.
		/// </summary>
		private string buffer = "";
		private readonly object bufferLock = new object();
		public enum Errors
		{
			none,
			PingTimeout,
			OpenFail,
			SocketError
		}

		string sss;
		public SIGEServerClient()
		{
			ip = QuabeLor.SIGE3.Application.Application.Config.SigeServer;
			port = QuabeLor.SIGE3.Application.Application.Config.SigeServerPort;
			Init();
		}
		/// <summary>
		/// The timers are created here, so Open and Close can rely on timerRetry, timerPingTimeout
		/// and timerShutdown already existing.
		/// </summary>
		void Init()
		{
			tcp = new TCPClient2(ip, port);
			tcp.OnBufferReceived += new TCPClient2.EventBufferReaded(tcp_OnBufferReceived);
			InitPing();
			ShutdownInit();
		}
		public void Open()
		{
			if (active)
				return;
			// Partial text left from an earlier link is dropped so it cannot merge with the new
			// stream.
			lock (bufferLock)
				buffer = "";
			active = tcp.Open();
			if (active)
				PingOpen();
			else
				timerRetry.Enabled = true;
		}
		/// <summary>
		/// Works like Open but schedules no retry and hands the outcome to the caller.
		/// </summary>
		public bool Open2()
		{
			if (active)
				return true;
			lock (bufferLock)
				buffer = "";
			active = tcp.Open();
			if (active)
				PingOpen();
			return active;
		}
		public void Close()
		{
			// Disabled before the active check so that a pending retry loop stops even when the
			// link is already down.
			timerRetry.Enabled = false;
			if (!active)
				return;
			active = false;
			ShutdownClose();
			PingClose();
			tcp.Disconnect();
		}

		void tcp_OnBufferReceived(QuabeLor.Net.TCPClient2 sender, string s)
		{
			lock (bufferLock)
			{
				DateTime tuk = MioTime.Now;
				buffer += s;
				// One chunk may hold several frames, so extraction repeats until no complete frame
				// remains; event handlers run while the lock is held.
				while (DetectFrame())
					;
			}
		}
		/// <summary>
		/// Text before the first "$" is discarded. For example, the buffer "xx$P%$Acc" is trimmed
		/// to "$P%$Acc", the frame "P" is taken, and "$Acc" stays for the next chunk. The next pass
		/// then returns false because there is no "%".
		/// </summary>
		bool DetectFrame()
		{
			System.Diagnostics.Debug.WriteLine("FRAME: " + buffer);
			int start = buffer.IndexOf("$");
			if (start < 0)
				return false;
			buffer = buffer.Substring(start);
			int end = buffer.IndexOf("%");
			if (end < 0)
				return false;
			string frame = buffer.Substring(1, end - 1);
			buffer = buffer.Substring(end + 1);
			FrameReceived(frame);
			sss = frame;
			return true;
		}
		private bool IsCmd(string msg, string cmd)
		{
			// Matches the tag alone or the tag followed by "|", so "AppConnection|2|..." matches
			// "AppConnection" but "AppConnectionX" does not.
			if (msg.Length == cmd.Length && msg == cmd)
				return true;
			if (msg.Length >= cmd.Length + 1 && msg.Substring(0, cmd.Length + 1) == cmd + "|")
				return true;
			return false;
		}
		/// <summary>
		/// Control frames are matched by exact text and data frames by tag prefix; a frame that
		/// matches nothing is ignored apart from the ping check at the end.
		/// </summary>
		void FrameReceived(string msg)
		{
			// The ping timeout is paused while handlers run and then set back to its earlier
			// state, so slow handlers do not count as a missed ping, and a timeout that was
			// running restarts its 5 seconds.
			bool tout = timerPingTimeout.Enabled;
			timerPingTimeout.Enabled = false;
			if (IsCmd(msg, FrameSystem.FrameID))
				SystemFrame(msg);

			else if (IsCmd(msg, QuabeLor.Business.ServerSIGE.Classes.AppConnection.FrameID))
				RaiseAppConnection(msg);

			else if (msg == "UP1")
				canStart = 1;
			else if (msg == "UP0")
				canStart = 0;
			else if (msg == "Shutdown")
				ShutdownPlease();
			else if (msg == "ShutdownNow")
				ShutdownNow();
			else if (msg.Length > 6 && msg.Substring(0, 7) == "Access|")
				AccessNotification(msg);
			else if (msg.Length > 10 && msg.Substring(0, 11) == "CardReader|")
				CardReadedNotification(msg);
			else if (msg.Length > 7 && msg.Substring(0, 8) == "Display|")
				DisplayNotification(msg);
			else if (msg.Length > 10 && msg.Substring(0, 11) == "CoinReader|")
				CoinReaderNotification(msg);
			else if (msg.Length > 10 && msg.Substring(0, 11) == "NoteReader|")
				NoteReaderNotification(msg);
			else if (msg.Length > 10 && msg.Substring(0, 11) == "Refeitorio|")
				RefeitorioNotification(msg);
			timerPingTimeout.Enabled = tout;
			// PING - PONG ////////////////////////////////////////////
			if (msg == "P")
				PingAnswer();
		}
		void Send(string msg)
		{
			tcp.Write(msg);
		}
		/// <summary>
		/// Wraps a frame body in the "$" and "%" markers that DetectFrame looks for.
		/// </summary>
		void SendFrame(string msg)
		{
			Send("$" + msg + "%");
		}
		void RefeitorioNotification(string msg)
		{
			Refeitorios refeitorio = new Refeitorios(msg);
			RaiseRefeitorio(refeitorio);
		}
		void AccessNotification(string msg)
		{
			Access access = new Access(msg);
			RaiseAccess(access);
		}
		void CardReadedNotification(string msg)
		{
			CardReader card = new CardReader(msg);
			RaiseCardReaded(card);
		}
		void DisplayNotification(string msg)
		{
			Display display = new Display(msg);
			RaiseDisplay(display);
		}
		void CoinReaderNotification(string msg)
		{
			System.Diagnostics.Debug.WriteLine("COIN:" + msg);
			CoinReader coinReader = new CoinReader(msg);
			RaiseCoinReader(coinReader);
		}
		void NoteReaderNotification(string msg)
		{
			System.Diagnostics.Debug.WriteLine("NOTE:" + msg);
			NoteReader noteReader = new NoteReader(msg);
			RaiseNoteReader(noteReader);
		}

		#region Eventos
		public event EventAccess OnAccess;
		void RaiseAccess(Access access)
		{
			Debug("Access: " + access.ToString());
			if (OnAccess != null)
				OnAccess(access);
		}
		public event EventRefeitorio OnRefeitorio;
		void RaiseRefeitorio(Refeitorios refeitorio)
		{
			Debug("Refeitorio: " + refeitorio.ToString());
			if (OnRefeitorio != null)
				OnRefeitorio(refeitorio);
		}
		public event EventCardReaded OnCardReaded;
		void RaiseCardReaded(CardReader card)
		{
			Debug("CardReaded: " + card.ToString());
			if (OnCardReaded != null)
				OnCardReaded(card);
		}
		public event EventDisplay OnDisplay;
		void RaiseDisplay(Display display)
		{
			Debug("Display: " + display.ToString());
			if (OnDisplay != null)
				OnDisplay(display);
		}
		public event EventCoinReader OnCoinReader;
		void RaiseCoinReader(CoinReader coinReader)
		{
			Debug("CoinReader: " + coinReader.ToString());
			if (OnCoinReader != null)
				OnCoinReader(coinReader);
		}
		public event EventNoteReader OnNoteReader;
		void RaiseNoteReader(NoteReader noteReader)
		{
			Debug("NoteReader: " + noteReader.ToString());
			if (OnNoteReader != null)
				OnNoteReader(noteReader);
		}
		public event EventShutdown OnShutdown;
		void RaiseShutdown(bool now)
		{
			Debug("Shutdown: now=" + now.ToString());
			if (OnShutdown != null)
				OnShutdown(now);
		}
		public event EventError OnError;
		void RaiseError(Errors error)
		{
			Debug("ERROR: " + error.ToString());
			if (OnError != null)
				OnError(error);
		}
		public event EventDebug OnDebug;
		void Debug(string msg)
		{
			System.Diagnostics.Debug.WriteLine(msg);
			if (OnDebug != null)
				OnDebug(msg);
		}
		public event EventSystem OnSystem;
		void SystemFrame(string msg)
		{
			System.Diagnostics.Debug.WriteLine("RCV: " + msg);
			// Parsing is skipped when nobody is subscribed, and a frame that FromFrame cannot
			// parse is dropped without an event.
			if (OnSystem == null)
				return;
			FrameSystem fs = FrameSystem.FromFrame(msg);
			if (fs == null)
				return;
			OnSystem(fs);
		}
		public event EventAppConnection OnAppConnection;
		void RaiseAppConnection(string frame)
		{
			System.Diagnostics.Debug.WriteLine("RCV: " + frame);
			if (OnAppConnection == null)
				return;
			AppConnection appConnection = AppConnection.FromFrame(frame);
			if (appConnection == null)
				return;
			OnAppConnection(appConnection);
		}
		#endregion
		#region Shutdown
		System.Timers.Timer timerShutdown;
		void ShutdownInit()
		{
			timerShutdown = new System.Timers.Timer(60000); // one minute!
			timerShutdown.Elapsed += new System.Timers.ElapsedEventHandler(timerShutdown_Elapsed);
		}
		void ShutdownClose()
		{
			timerShutdown.Enabled = false;
		}
		/// <summary>
		/// OnShutdown(false) gives the warning first; unless a "ShutdownNow" frame or Close
		/// arrives, the timer raises OnShutdown(true) one minute later.
		/// </summary>
		void ShutdownPlease()
		{
			RaiseShutdown(false);
			timerShutdown.Enabled = true;
		}
		void timerShutdown_Elapsed(object sender, ElapsedEventArgs e)
		{
			timerShutdown.Enabled = false;
			ShutdownNow();
		}
		void ShutdownNow()
		{
			timerShutdown.Enabled = false;
			RaiseShutdown(true);
		}
		#endregion
		#region PingPong

		System.Timers.Timer timerPingTimeout;
		System.Timers.Timer timerRetry;
		private void InitPing()
		{
			timerPingTimeout = new System.Timers.Timer(5000);
			timerPingTimeout.Elapsed += new System.Timers.ElapsedEventHandler(timerPingTimeout_Elapsed);
			timerRetry = new System.Timers.Timer(2000);
			timerRetry.Elapsed += new System.Timers.ElapsedEventHandler(timerRetry_Elapsed);
		}
		/// <summary>
		/// The timeout stays off after opening and is first armed by PingAnswer, so the watchdog
		/// only runs once the server has pinged.
		/// </summary>
		void PingOpen()
		{
			timerPingTimeout.Enabled = false;
		}
		void PingClose()
		{
			timerPingTimeout.Enabled = false;
			timerRetry.Enabled = false;
		}
		void PingAnswer()
		{
			timerPingTimeout.Enabled = false;
			Send("$p%");
			timerPingTimeout.Enabled = true;
		}
		void timerPingTimeout_Elapsed(object sender, ElapsedEventArgs e)
		{
			timerPingTimeout.Enabled = false;
			// Close disables timerRetry, so the retry has to be enabled after it.
			Close();
			Debug("Timeout");
			RaiseError(Errors.PingTimeout);
			timerRetry.Enabled = true;
		}
		void timerRetry_Elapsed(object sender, ElapsedEventArgs e)
		{
			Debug("Retry");
			timerRetry.Enabled = false;
			Open();
		}
		#endregion
		#region Operações no Hardware

		/// <summary>
		/// Each command is a RemoteID frame addressed by the peripheral's HardComm and wrapped in
		/// "$" and "%"; session ID 0 is sent when no money session is given.
		/// </summary>
		internal void Connect(QuabeLor.Business.Config.RedeSIGE.Postos.PostoPeriferico hard)
		{
			QuabeLor.Comunications.Frames.RemoteID rid = new RemoteID(hard.HardComm, 0, RemoteID.Commands.Connect, "1", "");
			Send("$" + rid.CreateFrame() + "%");
		}
		/// <summary>
		/// A null session falls back to the overload that sends session 0.
		/// </summary>
		internal void Connect(QuabeLor.Business.Config.RedeSIGE.Postos.PostoPeriferico hard, MoneySession session)
		{
			if (session == null)
			{
				Connect(hard);
				return;
			}
			QuabeLor.Comunications.Frames.RemoteID rid = new RemoteID(hard.HardComm, session.ID, RemoteID.Commands.Connect, "1", "");
			Send("$" + rid.CreateFrame() + "%");
		}
		internal void Disconnect(QuabeLor.Business.Config.RedeSIGE.Postos.PostoPeriferico hard)
		{
			QuabeLor.Comunications.Frames.RemoteID rid = new RemoteID(hard.HardComm, 0, RemoteID.Commands.Disconnect, "1", "");
			Send("$" + rid.CreateFrame() + "%");
		}
		internal void Disconnect(QuabeLor.Business.Config.RedeSIGE.Postos.PostoPeriferico hard, MoneySession session)
		{
			if (session == null)
			{
				Disconnect(hard);
				return;
			}
			QuabeLor.Comunications.Frames.RemoteID rid = new RemoteID(hard.HardComm, session.ID, RemoteID.Commands.Disconnect, "1", "");
			Send("$" + rid.CreateFrame() + "%");
		}
		internal void ClearScreen(QuabeLor.Business.Config.RedeSIGE.Postos.PostoPeriferico hard)
		{
			QuabeLor.Comunications.Frames.RemoteID rid = new RemoteID(hard.HardComm, RemoteID.Commands.ClearScreen, "1", "");
			Send("$" + rid.CreateFrame() + "%");
		}
		internal void WriteLine1(QuabeLor.Business.Config.RedeSIGE.Postos.PostoPeriferico hard, string msg)
		{
			QuabeLor.Comunications.Frames.RemoteID rid = new RemoteID(hard.HardComm, RemoteID.Commands.WriteLine1, "1", msg);
			Send("$" + rid.CreateFrame() + "%");
		}
		internal void WriteLine2(QuabeLor.Business.Config.RedeSIGE.Postos.PostoPeriferico hard, string msg)
		{
			QuabeLor.Comunications.Frames.RemoteID rid = new RemoteID(hard.HardComm, RemoteID.Commands.WriteLine2, "1", msg);
			Send("$" + rid.CreateFrame() + "%");
		}
		internal void OpenDrawer(QuabeLor.Business.Config.RedeSIGE.Postos.PostoPeriferico hard)
		{
			QuabeLor.Comunications.Frames.RemoteID rid = new RemoteID(hard.HardComm, RemoteID.Commands.OpenDrawer, "1", "");
			Send("$" + rid.CreateFrame() + "%");
		}
		#endregion
		#region System
		internal void SendSystemFrame(FrameSystem fs)
		{
			System.Diagnostics.Debug.WriteLine("SEND: " + fs.ToString());
			SendFrame(fs.CreateFrame());
		}
		internal void SendAppConnection(Classes.AppConnection obj)
		{
			System.Diagnostics.Debug.WriteLine("SEND: " + obj.ToString());
			SendFrame(obj.ToFrame());
		}
		#endregion
	}
}
