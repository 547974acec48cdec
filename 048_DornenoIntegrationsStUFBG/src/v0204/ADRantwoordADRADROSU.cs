namespace Dorneno.Integrations.StUF.BG.v0204 {
        
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public class ADRantwoordADRADROSU : ADRADROSUrel {
        
        private ADRkennisgeving aDRField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public ADRkennisgeving ADR {
            get {
                return this.aDRField;
            }
            set {
                this.aDRField = value;
            }
        }
    }
}
