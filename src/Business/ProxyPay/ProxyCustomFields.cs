using System.Runtime.Serialization;

namespace QuabeLor.Business.ProxyPay
{
    /// <summary>
    /// The free fields ProxyPay keeps with a reference and returns with its payments: the
    /// document's InvoiceNo (invoice), the payer and the key the application gave the reference.
    /// </summary>
    [DataContract]
    public class ProxyCustomFields
    {
        [DataMember(Name = "invoice")]
        public string invoice { get; set; }

        [DataMember(Name = "name")]
        public string name { get; set; }

        [DataMember(Name = "description")]
        public string description { get; set; }

        [DataMember(Name = "mobile")]
        public string mobile { get; set; }

        [DataMember(Name = "email")]
        public string email { get; set; }
    }
}
