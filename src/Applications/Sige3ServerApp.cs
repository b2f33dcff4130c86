using QuabeLor.Applications.SIGE3;
using QuabeLor.Net.Frames;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Applications
{
    /// <summary>
    /// The SIGE server program: answers the workstations over TCP (port SIGEServerPort, 1501 when
    /// unset) with the database connection, connect permission, close and update-server address.
    /// Its own database connection, and the one it hands out, comes from the app config like the
    /// web-service application's, whatever Entidade the start selected.
    /// </summary>
    public class Sige3ServerApp : Sige3Server, IMioConsole
    {
        public static bool Started = false;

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

        public override string Name
        {
            get { return "SIGE3Server"; }
        }
    }
}
