using Newtonsoft.Json;

namespace QuabeLor.Net.Frames
{
    /// <summary>
    /// The server's answer to a workstation that asks to connect: allowed or refused.
    /// </summary>
    public class ConnectConnectionResponse
    {
        [JsonConstructor]
        public ConnectConnectionResponse(bool ok)
        {
            Ok = ok;
        }

        public bool Ok { get; private set; }
    }
}
