using Newtonsoft.Json;

namespace QuabeLor.Net.Frames
{
    /// <summary>
    /// Address of the update server (host and port).
    /// </summary>
    public class FrameUpdateServerConnection
    {
        [JsonConstructor]
        public FrameUpdateServerConnection(string host, int port)
        {
            Host = host;
            Port = port;
        }

        public string Host { get; private set; }
        public int Port { get; private set; }
    }
}
