#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class MILIEUVogelrichtlijngebied {
        
        private XXXOmschrijving20e inrichtingNabijVogelrichtlijngebiedField;
        
        private XXXNonNegativeInteger10e vogelrichtlijngebiedAfstandField;
        
        private XXXOmschrijving150e vogelrichtlijngebiedNaamField;
        
        private XXXOmschrijving750e vogelrichtlijngebiedGevolgenBeschrijvingField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving20e InrichtingNabijVogelrichtlijngebied {
            get {
                return this.inrichtingNabijVogelrichtlijngebiedField;
            }
            set {
                this.inrichtingNabijVogelrichtlijngebiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger10e VogelrichtlijngebiedAfstand {
            get {
                return this.vogelrichtlijngebiedAfstandField;
            }
            set {
                this.vogelrichtlijngebiedAfstandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e VogelrichtlijngebiedNaam {
            get {
                return this.vogelrichtlijngebiedNaamField;
            }
            set {
                this.vogelrichtlijngebiedNaamField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e VogelrichtlijngebiedGevolgenBeschrijving {
            get {
                return this.vogelrichtlijngebiedGevolgenBeschrijvingField;
            }
            set {
                this.vogelrichtlijngebiedGevolgenBeschrijvingField = value;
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
