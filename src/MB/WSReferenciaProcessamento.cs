namespace QuabeLor.MB {
    using System.Xml.Serialization;
    
    /// <summary>
    /// A client reference to be issued for a document (ID), with the result of issuing it
    /// (Emitido, Erro).
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class WSReferenciaProcessamento {
        /// <remarks/>
        public long ID;
        
        /// <remarks/>
        public string SysID;
        
        /// <remarks/>
        public string Referencia;
        
        /// <remarks/>
        public System.DateTime DataLimite;
        
        /// <remarks/>
        public decimal MontanteMaximo;
        
        /// <remarks/>
        public bool Emitido;
        
        /// <remarks/>
        public string Erro;
    }
}
