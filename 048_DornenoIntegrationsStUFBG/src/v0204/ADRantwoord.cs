namespace Dorneno.Integrations.StUF.BG.v0204 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ADR-antwoord", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public class ADRantwoord : ADRfund {
        
        private ADRfund[] aDRField;

        private ADRantwoordADRADROSU[] aDRADROSUField;
        
        [System.Xml.Serialization.XmlElementAttribute("ADR", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public ADRfund[] ADR {
            get {
                return this.aDRField;
            }
            set {
                this.aDRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ADRADROSU", Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public ADRantwoordADRADROSU[] ADRADROSU {
            get {
                return this.aDRADROSUField;
            }
            set {
                this.aDRADROSUField = value;
            }
        }
    }
}
