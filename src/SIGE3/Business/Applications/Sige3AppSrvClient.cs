/*
 * Builds the connection to the SIGE server from the app config and forwards database, permission
 * and update-connection requests to it. Both constructors read SIGEServer and SIGEServerPort,
 * replace a loopback address with the local machine name, and register one Sige3AppSC through Add.
 * They use a fixed default host and port when the address is empty or the port is zero. With no
 * Config they return early and leave _server null, which only GetDBConnectionString checks for.
 */
using System.Net;
using QuabeLor.Net.Frames;
using QuabeLor.Net.MicroServer;
using QuabeLor.Applications;
using System.Windows.Forms;
using QuabeLor.Strings;
using System.Net.Sockets;
using QuabeLor.ApplicationUpdate;
using QuabeLor.Business.Utilizadores;
using System.Timers;
using QuabeLor.Applications.Hard;
using QuabeLor.Hardware;
using QuabeLor.Business.Cartoes;
using QuabeLor.Business.Acessos;

namespace QuabeLor.Sige3.Business.Applications
{
	public class Sige3AppSrvClient : QuabeLor.Net.MicroServer.AppClient
    {
        private Sige3AppSC _server;

        private string ServerAddress = "127.0.0.1";
        /// <summary>
        /// Defaults that the constructors overwrite whenever Config exists.
        /// </summary>
        private int ServerPort = 1501;

        public Sige3AppSrvClient(MioApplicationBase Parent) : base(Parent)
        {
            if (Sige3AppBase.Config == null)
            {
                return;
            }
            ServerAddress = Sige3AppBase.Config.GetValueFromAppConfig("SIGEServer");
            // If the name lookup fails it returns an empty string, so the empty-address branch
            // below picks the default server.
            if (ServerAddress == "127.0.0.1")
            {
                ServerAddress = GetMachineNameByIp("127.0.0.1");
            }
            // Read as an int; zero counts as unset below.
            ServerPort = Sige3AppBase.Config.GetValueFromAppConfig<int>("SIGEServerPort");
            if (ServerAddress != "" && ServerPort != 0)
            {
                _server = new Sige3AppSC(ServerAddress, ServerPort);
                Add(_server);
            }
            else
            {
                _server = new Sige3AppSC("192.168.1.26", 1501);
                Add(_server);
            }

        }

		/// <summary>
		/// Repeats the setup of the other constructor without passing a parent to the base.
		/// </summary>
		public Sige3AppSrvClient()
        {
            if (Sige3AppBase.Config == null)
            {
                return;
            }
            ServerAddress = Sige3AppBase.Config.GetValueFromAppConfig("SIGEServer");
            if (ServerAddress == "127.0.0.1")
            {
                ServerAddress = GetMachineNameByIp("127.0.0.1");
            }
            ServerPort = Sige3AppBase.Config.GetValueFromAppConfig<int>("SIGEServerPort");
            if (ServerAddress != "" && ServerPort != 0)
            {
                _server = new Sige3AppSC(ServerAddress, ServerPort);
                Add(_server);
            }
            else
            {
                _server = new Sige3AppSC("192.168.1.26", 1501);
                Add(_server);
            }

        }

        public DBConnectionStringResponse GetDBConnectionString(string name)
        {
            // When _server is null a message box is shown and null is returned.
            if (_server == null)
            {
                MessageBox.Show(MioResources._ServidorNulo);
                return null;
            }
            return _server.GetDBConnectionString(name);
        }

        /// <summary>
        /// Needs _server, which is set only when Config was available at construction.
        /// </summary>
        public ConnectConnectionResponse GetConnectPermission(string MaquinaNome, int aplicacaotipo, long operador, long EntidadeID)
        {
            return _server.GetConnectPermission(MaquinaNome, aplicacaotipo, operador, EntidadeID);
        }

        public void GetCloseConnection(string MaquinaNome)
        {
            _server.GetCloseConnection(MaquinaNome);
        }

        public FrameUpdateServerConnection GetUpdateConnection()
        {
            return _server.GetUpdateConnection();
        }
        public FrameUpdateServerConnection2 GetUpdateConnection2()
        {
            return _server.GetUpdateConnection2();
        }

        /// <summary>
        /// Resolves the host, then does a reverse lookup of its first address and returns that host
        /// name. An empty address list or any exception gives an empty string.
        /// </summary>
        public static string GetMachineNameByIp(string Hostip)
        {
            IPHostEntry hostEntry, myhH;
            string hostname = Hostip;

            try
            {
                hostEntry = Dns.GetHostEntry(hostname);
                if (hostEntry.AddressList.Length > 0)
                {
                    myhH = Dns.GetHostEntry(hostEntry.AddressList[0]);
                    return myhH.HostName;
                }
            }
            catch
            {
            }
            return "";
        }

    }
}
