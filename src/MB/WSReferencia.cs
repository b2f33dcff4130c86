namespace QuabeLor.MB {
    using System.Xml.Serialization;
    
    /// <summary>
    /// A Multibanco payment reference of the web service (entity, reference, validity,
    /// amounts).
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class WSReferencia {
        /// <remarks/>
        public string Referencia;
        
        /// <remarks/>
        public string Entidade;
        
        /// <remarks/>
        public System.DateTime DataInicio;
        
        /// <remarks/>
        public System.DateTime DataLimite;
        
        /// <remarks/>
        public decimal MontanteMinimo;
        
        /// <remarks/>
        public decimal MontanteMaximo;
        
        /// <remarks/>
        public string NomeCliente;
    }
}
