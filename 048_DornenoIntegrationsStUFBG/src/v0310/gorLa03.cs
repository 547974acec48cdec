namespace Dorneno.Integrations.StUF.BG.v0310 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class gorLa03 {
        
        private GORStuurgegevensLa03 stuurgegevensField;
        
        private ParametersAntwoordSynchroonMaterieel parametersField;
        
        private string[] meldingField;
        
        private GORantwoord[] antwoordField;
        
        public GORStuurgegevensLa03 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public ParametersAntwoordSynchroonMaterieel parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("melding")]
        public string[] melding {
            get {
                return this.meldingField;
            }
            set {
                this.meldingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("object", IsNullable=false)]
        public GORantwoord[] antwoord {
            get {
                return this.antwoordField;
            }
            set {
                this.antwoordField = value;
            }
        }
    }
}
