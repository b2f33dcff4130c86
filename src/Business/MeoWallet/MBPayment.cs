using Newtonsoft.Json;

namespace Business.MeoWallet
{
    /// <summary>
    /// Answer to a Multibanco reference request: the payment's reference ("mb").
    /// </summary>
    public class MBPayment
    {
        [JsonProperty("mb")]
        public MBReference Multibanco { get; set; }
    }
}
