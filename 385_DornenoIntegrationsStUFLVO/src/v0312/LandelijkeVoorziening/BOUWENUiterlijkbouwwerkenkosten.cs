namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class BOUWENUiterlijkbouwwerkenkosten {
        
        private BOUWEOnderdeelGrp[] onderdeelField;
        
        private XXXOmschrijving750e omschrijvingMateriaalKleurgebruikField;
        
        private XXXOmschrijving20e bouwplanMondToelichtenField;
        
        private XXXNonNegativeInteger10e geschattekostenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("onderdeel")]
        public BOUWEOnderdeelGrp[] onderdeel {
            get {
                return this.onderdeelField;
            }
            set {
                this.onderdeelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e OmschrijvingMateriaalKleurgebruik {
            get {
                return this.omschrijvingMateriaalKleurgebruikField;
            }
            set {
                this.omschrijvingMateriaalKleurgebruikField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e BouwplanMondToelichten {
            get {
                return this.bouwplanMondToelichtenField;
            }
            set {
                this.bouwplanMondToelichtenField = value;
            }
        }
        
        /// <remarks/>
        public XXXNonNegativeInteger10e Geschattekosten {
            get {
                return this.geschattekostenField;
            }
            set {
                this.geschattekostenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArray(Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.Xml.Serialization.XmlArrayItem("extraElement")]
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
