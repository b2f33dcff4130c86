namespace QuabeLor.MB {
    using System.Xml.Serialization;
    
    /// <summary>
    /// A top-up paid by Multibanco, as the Multibanco web service returns it:
    /// the payment ID, the user (Processo) and the amount.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Carregamentos {
        /// <remarks/>
        public long ID;
        
        /// <remarks/>
        public long Processo;
        
        /// <remarks/>
        public decimal Montante;
    }
}
