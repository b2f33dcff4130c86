/*
 * Client-side application that answers connection-string, update-connection and connect-permission
 * requests by forwarding them to a Sige3AppSrvClient. CreateServer stores that client in a static
 * field. CreateServer must therefore run before any forwarding member is used, and the last client
 * created serves every instance.
 */
using QuabeLor.Net.Frames;
using QuabeLor.Net.MicroServer;
using QuabeLor.Applications;
using System.Windows.Forms;
using QuabeLor.Strings;
using System.Net.Sockets;
using QuabeLor.ApplicationUpdate;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Sige3.Business.Applications
{
	public class Sige3App : Sige3AppBase, IAppMioSrvClient
    {
        static Sige3AppSrvClient _server;

        public override DBConnectionStringResponse GetDBConnectionString(string name, bool remoto)
        {
            // The remoto flag is not passed on; the server client works from the name alone.
            return _server.GetDBConnectionString(name);
        }

        public override FrameUpdateServerConnection GetUpdateConnectionString()
        {
            return _server.GetUpdateConnection();
        }
        public override FrameUpdateServerConnection2 GetUpdateConnectionString2()
        {
            return _server.GetUpdateConnection2();
        }
		public override ConnectConnectionResponse GetConnectPermission(string MaquinaNome, int aplicacaotipo, long operador, long EntidadeID)
		{
            return _server.GetConnectPermission(MaquinaNome, aplicacaotipo, operador, EntidadeID);
		}
		public override void GetCloseConnection(string MaquinaNome)
		{
            _server.GetCloseConnection(MaquinaNome);
		}

        #region IAppMioSrvClient Members

        public QuabeLor.Net.MicroServer.AppClient CreateServer(MioApplicationBase parent)
        {
            _server = new Sige3AppSrvClient(parent);
            return _server;
        }

        #endregion
    }
}
