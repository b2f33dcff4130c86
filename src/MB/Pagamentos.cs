namespace QuabeLor.MB {
    using System.Xml.Serialization;
    
    /// <summary>
    /// A third-party payment received by Multibanco: the payment ID, the user (Processo) and the amount.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Pagamentos {
        /// <remarks/>
        public long ID;
        
        /// <remarks/>
        public long Processo;
        
        /// <remarks/>
        public decimal Montante;
    }
}
