namespace QuabeLor.MB {
    using System.Xml.Serialization;
    
    /// <summary>
    /// Client data the Multibanco web service keeps for a user (GetDadosCliente).
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class WSTerceiro {
    }
}
