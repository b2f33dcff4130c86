namespace QuabeLor.MB {
    using System.Xml.Serialization;
    
    /// <summary>
    /// A user as the Multibanco web service registers it (RegistaAdesao).
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class WSUser {
        /// <remarks/>
        public string SysID;
        
        /// <remarks/>
        public long Processo;
        
        /// <remarks/>
        public string Codigo;
        
        /// <remarks/>
        public string Nome;
        
        /// <remarks/>
        public string NomeCompleto;
        
        /// <remarks/>
        public bool Sexo;
        
        /// <remarks/>
        public System.DateTime DataNascimento;
        
        /// <remarks/>
        public string Naturalidade;
        
        /// <remarks/>
        public string Nacionalidade;
        
        /// <remarks/>
        public string Morada;
        
        /// <remarks/>
        public string Localidade;
        
        /// <remarks/>
        public string CodigoPostal;
        
        /// <remarks/>
        public string CodigoPostalExtencao;
        
        /// <remarks/>
        public string CodigoPostalDesignacao;
        
        /// <remarks/>
        public string BI;
        
        /// <remarks/>
        public System.DateTime BIDataEmissao;
        
        /// <remarks/>
        public System.DateTime BIValidade;
        
        /// <remarks/>
        public string BIArquivo;
        
        /// <remarks/>
        public System.DateTime DataIncricao;
        
        /// <remarks/>
        public string Email;
        
        /// <remarks/>
        public string TelCasa;
        
        /// <remarks/>
        public string Telemovel;
        
        /// <remarks/>
        public string Contribuinte;
    }
}
