namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class SIEOBOverzichtverontreinigendestoffeninhettelozenafvalwater {
        
        private XXXOmschrijving150e soortAfvalwaterStroomField;
        
        private XXXOmschrijving20e koelwaterJaNeeField;
        
        private XXXOmschrijving750e verontreinigendeStofField;
        
        private AanvraagTijdWaardeDataType jaarVrachtField;
        
        private AanvraagWaardeDataType concentratieField;
        
        private XXXOmschrijving20e koelwaterJaNee_koelwaterToevoegingChemicalienField;
        
        private XXXOmschrijving750e koelwaterWelkeToevoegingField;
        
        private AanvraagWaardeDataType koelwaterJaNee_maxTemperatuurBijLozingField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving150e soortAfvalwaterStroom {
            get {
                return this.soortAfvalwaterStroomField;
            }
            set {
                this.soortAfvalwaterStroomField = value;
            }
        }
        
        public XXXOmschrijving20e koelwaterJaNee {
            get {
                return this.koelwaterJaNeeField;
            }
            set {
                this.koelwaterJaNeeField = value;
            }
        }
        
        public XXXOmschrijving750e verontreinigendeStof {
            get {
                return this.verontreinigendeStofField;
            }
            set {
                this.verontreinigendeStofField = value;
            }
        }
        
        public AanvraagTijdWaardeDataType jaarVracht {
            get {
                return this.jaarVrachtField;
            }
            set {
                this.jaarVrachtField = value;
            }
        }
        
        public AanvraagWaardeDataType concentratie {
            get {
                return this.concentratieField;
            }
            set {
                this.concentratieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e koelwaterJaNee_koelwaterToevoegingChemicalien {
            get {
                return this.koelwaterJaNee_koelwaterToevoegingChemicalienField;
            }
            set {
                this.koelwaterJaNee_koelwaterToevoegingChemicalienField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e koelwaterWelkeToevoeging {
            get {
                return this.koelwaterWelkeToevoegingField;
            }
            set {
                this.koelwaterWelkeToevoegingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType koelwaterJaNee_maxTemperatuurBijLozing {
            get {
                return this.koelwaterJaNee_maxTemperatuurBijLozingField;
            }
            set {
                this.koelwaterJaNee_maxTemperatuurBijLozingField = value;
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
