namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class MILIEUGebiedindeEcologischeHoofdstructuur {
        
        private XXXOmschrijving20e inrichtingNabijEcologischeHoofdstructuurField;
        
        private XXXNonNegativeInteger10e ecologischeHoofdstructuurAfstandField;
        
        private XXXOmschrijving150e eHSGebiedNaamField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving20e InrichtingNabijEcologischeHoofdstructuur {
            get {
                return this.inrichtingNabijEcologischeHoofdstructuurField;
            }
            set {
                this.inrichtingNabijEcologischeHoofdstructuurField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger10e EcologischeHoofdstructuurAfstand {
            get {
                return this.ecologischeHoofdstructuurAfstandField;
            }
            set {
                this.ecologischeHoofdstructuurAfstandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e EHSGebiedNaam {
            get {
                return this.eHSGebiedNaamField;
            }
            set {
                this.eHSGebiedNaamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement")]
        public ExtraElementenExtraElement[] extraElementen {
            get {
                return this.extraElementenField;
            }
            set {
                this.extraElementenField = value;
            }
        }
    }
}
