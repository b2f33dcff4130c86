using Newtonsoft.Json;

namespace QuabeLor.Net.Frames
{
    /// <summary>
    /// Address of the update service (URL) and the establishment it serves.
    /// </summary>
    public class FrameUpdateServerConnection2
    {
        [JsonConstructor]
        public FrameUpdateServerConnection2(string url, string establishmentUpdateUID)
        {
            Url = url;
            EstablishmentUpdateUID = establishmentUpdateUID;
        }

        public string Url { get; private set; }
        public string EstablishmentUpdateUID { get; private set; }
    }
}
