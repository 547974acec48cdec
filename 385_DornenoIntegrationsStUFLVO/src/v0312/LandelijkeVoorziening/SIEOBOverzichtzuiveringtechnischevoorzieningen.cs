namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class SIEOBOverzichtzuiveringtechnischevoorzieningen {
        
        private XXXOmschrijving150e soortAfvalwaterStroomField;
        
        private XXXOmschrijving30e[] zuiveringTechnVoorzieningField;
        
        private XXXOmschrijving150e zuiveringTechnVoorziening_otherField;
        
        private XXXOmschrijving150e typeZTVField;
        
        private AanvraagTijdWaardeDataType capaciteitField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving150e soortAfvalwaterStroom {
            get {
                return this.soortAfvalwaterStroomField;
            }
            set {
                this.soortAfvalwaterStroomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("zuiveringTechnVoorziening")]
        public XXXOmschrijving30e[] zuiveringTechnVoorziening {
            get {
                return this.zuiveringTechnVoorzieningField;
            }
            set {
                this.zuiveringTechnVoorzieningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e zuiveringTechnVoorziening_other {
            get {
                return this.zuiveringTechnVoorziening_otherField;
            }
            set {
                this.zuiveringTechnVoorziening_otherField = value;
            }
        }
        
        public XXXOmschrijving150e typeZTV {
            get {
                return this.typeZTVField;
            }
            set {
                this.typeZTVField = value;
            }
        }
        
        public AanvraagTijdWaardeDataType capaciteit {
            get {
                return this.capaciteitField;
            }
            set {
                this.capaciteitField = value;
            }
        }
        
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
