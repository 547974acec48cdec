namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class MILIEUBeschermdnatuurmonument {
        
        private XXXOmschrijving20e inrichtingNabijBeschermdNatuurmonumentField;
        
        private XXXNonNegativeInteger10e beschermdNatuurmonumentAfstandField;
        
        private XXXOmschrijving150e beschermdNatuurmonumentNaamField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving20e InrichtingNabijBeschermdNatuurmonument {
            get {
                return this.inrichtingNabijBeschermdNatuurmonumentField;
            }
            set {
                this.inrichtingNabijBeschermdNatuurmonumentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger10e BeschermdNatuurmonumentAfstand {
            get {
                return this.beschermdNatuurmonumentAfstandField;
            }
            set {
                this.beschermdNatuurmonumentAfstandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e BeschermdNatuurmonumentNaam {
            get {
                return this.beschermdNatuurmonumentNaamField;
            }
            set {
                this.beschermdNatuurmonumentNaamField = value;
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
