namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class SIZBBaggerspecie {
        
        private XXXOmschrijving20e baggerLocatieField;
        
        private GeometriePunte baggerLocatiegeometriePuntField;
        
        private XXXOmschrijving20e stortLocatieField;
        
        private GeometriePunte stortLocatiegeometriePuntField;
        
        private XXXOmschrijving20e[] aardBaggerspecieField;
        
        private XXXOmschrijving50e aardBaggerspecieaardBaggerspecieField;
        
        private AanvraagWaardeDataType hoeveelheidBaggerspecieField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e baggerLocatie {
            get {
                return this.baggerLocatieField;
            }
            set {
                this.baggerLocatieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("baggerLocatie-geometriePunt", IsNullable=true)]
        public GeometriePunte baggerLocatiegeometriePunt {
            get {
                return this.baggerLocatiegeometriePuntField;
            }
            set {
                this.baggerLocatiegeometriePuntField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e stortLocatie {
            get {
                return this.stortLocatieField;
            }
            set {
                this.stortLocatieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("stortLocatie-geometriePunt", IsNullable=true)]
        public GeometriePunte stortLocatiegeometriePunt {
            get {
                return this.stortLocatiegeometriePuntField;
            }
            set {
                this.stortLocatiegeometriePuntField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("aardBaggerspecie")]
        public XXXOmschrijving20e[] aardBaggerspecie {
            get {
                return this.aardBaggerspecieField;
            }
            set {
                this.aardBaggerspecieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving50e aardBaggerspecieaardBaggerspecie {
            get {
                return this.aardBaggerspecieaardBaggerspecieField;
            }
            set {
                this.aardBaggerspecieaardBaggerspecieField = value;
            }
        }
        
        public AanvraagWaardeDataType hoeveelheidBaggerspecie {
            get {
                return this.hoeveelheidBaggerspecieField;
            }
            set {
                this.hoeveelheidBaggerspecieField = value;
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
