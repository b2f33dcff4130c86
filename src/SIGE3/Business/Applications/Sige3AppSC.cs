/*
 * Client for the server at the given host and port, built entirely on AppClient1501.
 */
using QuabeLor.Net.MicroServer;

namespace QuabeLor.Sige3.Business.Applications
{
    public class Sige3AppSC : QuabeLor.Net.MicroServer.AppClient1501
    {
        public Sige3AppSC(string host, int Port) : base (host, Port)
        { }
    }
}
