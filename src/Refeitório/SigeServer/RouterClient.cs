/*
 * Keeps one client connection to the SIGE server named in application settings and passes incoming
 * frames on to subscribers of OnFrame. Open builds the ConnectionRouterClient on first use and
 * tries to connect. A failed attempt starts a 5-second timer that keeps retrying until a connect
 * succeeds or Close clears the connection. Frames from the connection are logged, and only those
 * not marked as responses are raised. Send wraps a message in a ConnectionFrame addressed to a
 * station or to a raw address.
 */
using QuabeLor.Business.Config.RedeSIGE.Postos;
using MioTcp;
using System.Timers;
using QuabeLor.Business.Logs;
using QuabeLor.Applications;
namespace Refeitório.SigeServer
{
  public class RouterClient
  {
    /// <summary>
    /// Null until InitSocket creates it and null again after Close; every method checks it to tell
    /// whether the client is open.
    /// </summary>
    ConnectionRouterClient _crc;

    System.Timers.Timer _reconnect;

    public RouterClient()
    {
    }

    public void Open()
    {
      InitSocket();
    }

    public void Close()
    {
      if (_crc != null)
      {
        _crc.Stop();
        _crc = null;
      }
    }

    void InitSocket()
    {
      if (_crc == null)
      {
        // With no server address configured the method returns before creating or connecting
        // anything, so the client stays closed and Send returns false.
        string id_serverSIGE = QuabeLor.Business.MioApplication.SIGE.ServerSIGE.Params.IP;
        if (string.IsNullOrEmpty(id_serverSIGE))
            return;

        // A loopback address is replaced by this machine's name through a DNS round trip; if that
        // lookup fails the address becomes an empty string.
        if (id_serverSIGE == "127.0.0.1")
            id_serverSIGE = GetMachineNameByIp("127.0.0.1");

        int porto = QuabeLor.Business.MioApplication.Params.PortoClientes;
        MioApplicationBase.Log(id_serverSIGE + "|" + porto);

        _crc = new ConnectionRouterClient(MioApplicationBase.Info.Computer.IP, id_serverSIGE, porto);
        _crc.OnFrameRecived = new FrameRecived(FrameRecebida);
        _crc.OnLog += new QuabeLor.Sub<string>(_crc_OnLog);
      }

      // Runs on every Open, so opening again with an existing connection retries Connect without
      // rebuilding it or re-reading settings.
      if (!_crc.Connect())
      {
        Reconnect.Enabled = true;
        MioApplicationBase.Log("Falha na ligação");
      }
      else
        MioApplicationBase.Log("Ligação ok");

    }

    void _crc_OnLog(string t1)
    {
      MioApplicationBase.Log("Router log: " + t1);
      if (QuabeLor.Business.MioApplication.Params.LogToDBVending)
        LogVending.Add(null, t1);
    }

    private System.Timers.Timer Reconnect
    {
      get
      {
        if (_reconnect == null)
        {
          // Created on first use with a 5000 ms interval; it is enabled only after a failed
          // connect.
          _reconnect = new Timer(5000);
          _reconnect.Elapsed += new ElapsedEventHandler(_reconnect_Elapsed);
        }
        return _reconnect;
      }
    }

    void _reconnect_Elapsed(object sender, ElapsedEventArgs e)
    {
      // Disabled before the attempt so no further tick fires while Connect runs, then re-enabled
      // only on failure; once Close has set _crc to null, retries stop here.
      _reconnect.Enabled = false;

      if (_crc == null)
        return;

      if (_crc != null && !_crc.Connect())
        _reconnect.Enabled = true;
    }

    void FrameRecebida(ConnectionFrame j)
    {
      if (_crc == null)
        return;

      MioApplicationBase.Log("Router trama: " + j.Frame);

      // Response frames are logged but never raised to OnFrame.
      if (!j.IsReponse)
      {
        RaiseNewFrameReceived(j.Frame);
      }
    }

    void RaiseNewFrameReceived(string frame)
    {
      if (string.IsNullOrEmpty(frame))
        return;

      if (OnFrame != null)
        OnFrame(frame);
    }

    public bool Send(QuabeLor.Business.Config.RedeSIGE.Postos.Posto posto, string Message)
    {
      if (_crc == null)
        return false;
      ConnectionFrame c = new ConnectionFrame(posto.IP, Message);
      return _crc.Send(c);
    }

    public bool Send(string Address, string Message)
    {
      if (_crc == null)
        return false;
      ConnectionFrame c = new ConnectionFrame(Address, Message);
      return _crc.Send(c);
    }

    /// <summary>
    /// Resolves the given address, then reverse-resolves the first address found to get a host
    /// name; an empty address list or any exception yields an empty string.
    /// </summary>
    public static string GetMachineNameByIp(string Hostip)
    {
      try
      {
        System.Net.IPHostEntry hostentry = System.Net.Dns.GetHostEntry(Hostip);
        if (hostentry.AddressList.Length != 0)
        {
          System.Net.IPHostEntry nameentry = System.Net.Dns.GetHostEntry(hostentry.AddressList[0]);
          string getname = nameentry.HostName;
          return getname;
        }
      }
      catch { }
      return "";
    }

    public event FrameRecebida OnFrame;

    public string ServerAddr
    {
      get
      {
        if (_crc != null)
          return _crc.Address;
        return "";
      }
    }
  }
}
