namespace QuabeLor.UA {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://app.directory.example/UU/")]
    public partial class Vinculo {
        
        private Unidade unidadeField;
        
        private TipoVinculo tipovinculoField;
        
        /// <remarks/>
        public Unidade unidade {
            get {
                return this.unidadeField;
            }
            set {
                this.unidadeField = value;
            }
        }
        
        /// <remarks/>
        public TipoVinculo tipovinculo {
            get {
                return this.tipovinculoField;
            }
            set {
                this.tipovinculoField = value;
            }
        }
    }
}
