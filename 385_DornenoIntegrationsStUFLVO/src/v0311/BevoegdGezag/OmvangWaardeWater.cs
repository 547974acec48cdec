namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class OmvangWaardeWater {
        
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
