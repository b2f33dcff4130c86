/*
 * Holds the host and port of the update server, which default to the local machine on port 1502,
 * and encodes them as the frame "UpdateServerConnection|1|host|port". The frame constructor parses
 * that frame back after checking its class tag and version. AppConnection nests this frame and
 * fills it from configuration through FromAppConfig.
 */
using QuabeLor.Types;
using QuabeLor.Business.ServerSIGE;
namespace QuabeLor.Business.ServerSIGE.Classes
{
	public class UpdateServerConnection
	{
		public static string FrameID = "UpdateServerConnection";
		static string version = "1";
		string _host = "127.0.0.1";
		int _port = 1502;
		public UpdateServerConnection() { }

		public UpdateServerConnection(string host, int port)
		{
			_host = host;
			_port = port;
		}

		public UpdateServerConnection(string frame)
		{
			ConvertFromFrame(frame);
		}

		public string Host { get { return _host; } }
		public int Port { get { return _port; } }

		void ConvertFromFrame(string frame)
		{
			if (Frame.Extract(ref frame) != UpdateServerConnection.FrameID)
				throw new SigeServerException(UpdateServerConnection.FrameID + ": class error");
			if (Frame.Extract(ref frame) != UpdateServerConnection.version)
				throw new SigeServerException(UpdateServerConnection.FrameID + ": version error");
			_host = Frame.ToStr(ref frame);
			_port = Frame.ToInt(ref frame);
		}
		public string ToFrame()
		{
			string f = UpdateServerConnection.FrameID + "|" + UpdateServerConnection.version;
			f += "|" + Frame.FromStr(_host);
			f += "|" + Frame.FromInt(_port);
			return f;
		}

		internal static UpdateServerConnection FromAppConfig()
		{
			UpdateServerConnection r = new UpdateServerConnection();
			r._host = QuabeLor.SIGE3.Application.Config.Config.GetAppConfig("UpdateServer");
			// The port comes from the "UpdatePort" setting through MioConv.ToInt, so the 1502
			// default is replaced whatever that setting holds.
			r._port = QuabeLor.MioConv.ToInt(QuabeLor.SIGE3.Application.Config.Config.GetAppConfig("UpdatePort"));
			return r;
		}
	}
}
