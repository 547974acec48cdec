namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OmvangWaardeKunstwerk {
        
        private XXXOmschrijving50e eenheidField;
        
        private XXXOmschrijving20e waardeField;
        
        private XXXOmschrijving750e waardeTypeField;
        
        public XXXOmschrijving50e eenheid {
            get {
                return this.eenheidField;
            }
            set {
                this.eenheidField = value;
            }
        }
        
        public XXXOmschrijving20e waarde {
            get {
                return this.waardeField;
            }
            set {
                this.waardeField = value;
            }
        }
        
        public XXXOmschrijving750e waardeType {
            get {
                return this.waardeTypeField;
            }
            set {
                this.waardeTypeField = value;
            }
        }
    }
}
