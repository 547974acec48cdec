namespace Dorneno.Integrations.StUF.ZKN.v0310 {
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BinaireInhoudvraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BinaireInhoud))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BinaireInhoud-basis", Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class BinaireInhoudbasis : base64Binary {
        
        private string bestandsnaamField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string bestandsnaam {
            get {
                return this.bestandsnaamField;
            }
            set {
                this.bestandsnaamField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BinaireInhoud-vraag", Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class BinaireInhoudvraag : BinaireInhoudbasis {
    }
}
