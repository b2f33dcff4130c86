/*
 * Carries an application's connection request and the server's reply as one text frame, holding a
 * host name, an application type, a result code and nested database and update-server settings.
 * ToFrame writes the fields in a fixed order. The frame constructor reads them back in that same
 * order and throws when the class tag or version differs. A request starts with Result set to
 * Request, and a reply is built from it with NewResult.
 */
using System.Timers;
using QuabeLor.Types;
using QuabeLor.SIGE3.Application;
using QuabeLor.Types.Enums2;

namespace QuabeLor.Business.ServerSIGE.Classes
{
	public class AppConnection : Frame
	{
		public static string FrameID = "AppConnection";
		static string version = "2";
		string _hostName;
		AplicacaoTipos _appTipo = AplicacaoTipos.Seleccionar;
		Results _result = Results.none;
		DBConnection _dBconnection;
		UpdateServerConnection _updateServerConnection;
		/// <summary>
		/// Request is the default for a new outgoing ask; Ok is the only value that the Ok property
		/// treats as success.
		/// </summary>
		public enum Results
		{
			none = 0,
			Request = 1,
			Ok = 2,
			ServerUpdating = 10,
			HostNotFound = 11,
			AccessDenied = 12,
			ServerDead = 13,
			LicenceFail = 14
		}

		public AppConnection(string hostName, AplicacaoTipos appTipo)
			: this(hostName, appTipo, Results.Request)
		{
		}
		public AppConnection(string hostName, AplicacaoTipos appTipo, Results result)
		{
			this._hostName = hostName;
			this._appTipo = appTipo;
			this._result = result;
		}
		public AppConnection(string frame)
		{
			ConvertFromFrame(frame);
		}

		public string HostName { get { return _hostName; } }
		public AplicacaoTipos AppTipo { get { return _appTipo; } }
		int AppTipoAsInt { get { return (int)_appTipo; } }
		/// <summary>
		/// Created on first read, so ToFrame has settings to write even when none were assigned;
		/// these are the defaults of the parameterless DBConnection.
		/// </summary>
		public DBConnection DBConnection
		{
			get
			{
				if (_dBconnection == null)
					_dBconnection = new DBConnection();
				return _dBconnection;
			}
			set { _dBconnection = value; }
		}
		public UpdateServerConnection UpdateServerConnection
		{
			get
			{
				if (_updateServerConnection == null)
					_updateServerConnection = new UpdateServerConnection();
				return _updateServerConnection;
			}
		}
		public Results Result { get { return _result; } }
		int ResultAsInt { get { return (int)_result; } }
		public bool Ok { get { return _result == Results.Ok; } }

		void ConvertFromFrame(string frame)
		{
			if (Frame.Extract(ref frame) != FrameID)
				throw new SigeServerException(FrameID + ": class error");
			if (Frame.Extract(ref frame) != AppConnection.version)
				throw new SigeServerException(FrameID + ": version error");
			_hostName = Frame.ToStr(ref frame);
			_appTipo = (AplicacaoTipos)Frame.ToInt(ref frame);
			_result = (Results)Frame.ToInt(ref frame);
			// Each nested frame contains '|' itself, so it is read up to the '!' that ToFrame
			// places after it.
			_dBconnection = new DBConnection(Frame.ToStr(ref frame, '!'));
			_updateServerConnection = new UpdateServerConnection(Frame.ToStr(ref frame, '!'));
		}
		public string ToFrame()
		{
			string f = FrameID + "|" + version;
			f += "|" + Frame.FromStr(_hostName);
			f += "|" + Frame.FromInt(AppTipoAsInt);
			f += "|" + Frame.FromInt(ResultAsInt);
			f += "|" + DBConnection.ToFrame();
			f += "!" + UpdateServerConnection.ToFrame();
			f += "!";
			return f;
		}
		public void UpdateWithAppConfig()
		{
			_dBconnection = DBConnection.FromAppConfig();
			_updateServerConnection = UpdateServerConnection.FromAppConfig();
		}
		/// <summary>
		/// Any parse failure, including a wrong class tag or version, returns null instead of
		/// throwing.
		/// </summary>
		public static AppConnection FromFrame(string frame)
		{
			try
			{
				return new AppConnection(frame);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Only the host name and application type are copied; the database and update-server
		/// settings of the new object start from defaults until they are replaced.
		/// </summary>
		public AppConnection NewResult(Results result)
		{
			return new AppConnection(HostName, AppTipo, result);
		}
	}
}
