using System.Collections.Generic;
using QuabeLor.Applications;

namespace QuabeLor.Net.MicroServer
{
    /// <summary>
    /// Base of an application's server clients: the application it serves and the server
    /// endpoints added to it.
    /// </summary>
    public class AppClient
    {
        private readonly List<AppClient1501> _servers = new List<AppClient1501>();

        public AppClient()
        {
        }

        public AppClient(MioApplicationBase parent)
        {
            Parent = parent;
        }

        public MioApplicationBase Parent { get; private set; }

        public IList<AppClient1501> Servers
        {
            get { return _servers.AsReadOnly(); }
        }

        public void Add(AppClient1501 server)
        {
            _servers.Add(server);
        }
    }
}
