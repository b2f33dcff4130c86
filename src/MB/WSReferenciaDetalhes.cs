namespace QuabeLor.MB {
    using System.Xml.Serialization;
    
    /// <summary>
    /// A Multibanco payment reference with its details, as listed by entity: also the user
    /// (Processo) and whether the reference is still active.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class WSReferenciaDetalhes {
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
        
        /// <remarks/>
        public long Processo;
        
        /// <remarks/>
        public bool Activa;
    }
}
