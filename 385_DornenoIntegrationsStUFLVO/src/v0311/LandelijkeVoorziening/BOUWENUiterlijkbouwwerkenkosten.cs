#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class BOUWENUiterlijkbouwwerkenkosten {
        
        private BOUWEOnderdeelGrp[] onderdeelField;
        
        private XXXOmschrijving750e omschrijvingMateriaalKleurgebruikField;
        
        private XXXOmschrijving20e bouwplanMondToelichtenField;
        
        private XXXNonNegativeInteger10e geschattekostenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute("onderdeel")]
        public BOUWEOnderdeelGrp[] onderdeel {
            get {
                return this.onderdeelField;
            }
            set {
                this.onderdeelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e OmschrijvingMateriaalKleurgebruik {
            get {
                return this.omschrijvingMateriaalKleurgebruikField;
            }
            set {
                this.omschrijvingMateriaalKleurgebruikField = value;
            }
        }
        
        public XXXOmschrijving20e BouwplanMondToelichten {
            get {
                return this.bouwplanMondToelichtenField;
            }
            set {
                this.bouwplanMondToelichtenField = value;
            }
        }
        
        public XXXNonNegativeInteger10e Geschattekosten {
            get {
                return this.geschattekostenField;
            }
            set {
                this.geschattekostenField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class BOUWEOnderdeelGrp {
        
        private XXXOmschrijving50e soortOnderdeelField;
        
        private XXXOmschrijving20e materiaalField;
        
        private XXXOmschrijving20e kleurField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving50e soortOnderdeel {
            get {
                return this.soortOnderdeelField;
            }
            set {
                this.soortOnderdeelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e materiaal {
            get {
                return this.materiaalField;
            }
            set {
                this.materiaalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e kleur {
            get {
                return this.kleurField;
            }
            set {
                this.kleurField = value;
            }
        }
    }
}
