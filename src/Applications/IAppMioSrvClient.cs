using QuabeLor.Net.MicroServer;

namespace QuabeLor.Applications
{
    /// <summary>
    /// Application that asks the server for its connection data instead of reading it itself.
    /// </summary>
    public interface IAppMioSrvClient
    {
        AppClient CreateServer(MioApplicationBase parent);
    }
}
