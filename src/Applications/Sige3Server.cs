/*
 * Base for server applications that run an AppServer alongside the usual application lifecycle.
 * The server is built in the constructor, optionally on two given ports. It is started after the
 * base start work and stopped after the base stop-before work. Named connection strings from
 * ConnectionStrings take precedence over the inherited lookup.
 */
using QuabeLor.Sige3.Business;
using QuabeLor.Net.Frames;
using QuabeLor.Net.MicroServer;
using System.Windows.Forms;
using QuabeLor.Business.Utilizadores;
using System.Net.Mail;
using System.Timers;
using QuabeLor.Business.Cartoes;
using QuabeLor.ApplicationUpdate;
using QuabeLor.Strings;
using QuabeLor.Copyright;
using QuabeLor.Hardware;
using QuabeLor.Applications.Configs;
using QuabeLor.Net;
using System.Net.Sockets;

namespace QuabeLor.Applications
{
    public abstract class Sige3Server : Sige3AppBase
    {
        private AppServer srv;

        public Sige3Server()
        {
            srv = new AppServer(this);
        }
        public Sige3Server(int port1, int port2)
        {
            srv = new AppServer(this,port1,port2);
        }

        public override DBConnectionStringResponse GetDBConnectionString(string name, bool remoto)
        {
            // A null from ConnectionStrings.Get falls back to the base implementation with the
            // same arguments.
            var cn = ConnectionStrings.Get(name);
            if (cn != null)
                return new DBConnectionStringResponse(name, cn.Server, cn.Database, cn.Username, cn.Password);
            else
                return base.GetDBConnectionString(name, remoto);
        }

        protected override void StartAfter()
        {
            base.StartAfter();
            srv.Start();
        }
        protected override void StopBefore()
        {
            base.StopBefore();
            srv.Stop();
        }

    }
}
