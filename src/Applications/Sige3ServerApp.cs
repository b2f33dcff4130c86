using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using QuabeLor.Applications.SIGE3;
using QuabeLor.Business;
using QuabeLor.Business.Remoting;
using QuabeLor.Net.Frames;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Applications
{
    /// <summary>
    /// The SIGE server program: answers the workstations over TCP (port SIGEServerPort, 1501 when
    /// unset) with the database connection, connect permission, close and update-server address.
    /// Its own database connection, and the one it hands out, comes from the app config like the
    /// web-service application's, whatever Entidade the start selected. When the system uses
    /// remoting (UsaRemoting), it also serves the central balance (Sige3Remoting) at the port that
    /// its clients' setting RemotingPorto names.
    /// </summary>
    public class Sige3ServerApp : Sige3Server, IMioConsole
    {
        public static bool Started = false;
        private TcpServerChannel remoting;

        public static void SetConnection()
        {
            OnGetConnectionString = new GetConnectionStringDelegate(SIGE3WebServiceApp.ODBConnectionString);
        }

        public override DBConnectionStringResponse GetDBConnectionString(string name, bool remoto)
        {
            if (ConnectionStrings.Get(name) != null)
                return base.GetDBConnectionString(name, remoto);
            return SIGE3WebServiceApp.ODBConnectionString(name);
        }

        protected override void StartAfter()
        {
            base.StartAfter();
            if (MioApplication.Params.UsaRemoting && MioApplication.Params.RemotingPorto > 0)
            {
                remoting = new TcpServerChannel("Sige3Remoting", MioApplication.Params.RemotingPorto);
                ChannelServices.RegisterChannel(remoting, false);
                RemotingConfiguration.RegisterWellKnownServiceType(typeof(Sige3Remoting), "Sige3Remoting", WellKnownObjectMode.SingleCall);
                Log("Sige3Remoting: " + MioApplication.Params.RemotingPorto);
            }
        }

        protected override void StopBefore()
        {
            base.StopBefore();
            if (remoting != null)
                ChannelServices.UnregisterChannel(remoting);
        }

        public override string Name
        {
            get { return "SIGE3Server"; }
        }
    }
}
