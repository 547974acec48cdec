namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class MILIEUToekomstigeontwikkelingen {
        
        private XXXOmschrijving20e toekomstverwachtingField;
        
        private XXXOmschrijving750e toeenconcreteomschrijvingField;
        
        private XXXOmschrijving20e verwachteOntwikkelingenField;
        
        private XXXOmschrijving750e omschrijfTeVerwachtenOntwikkekingenField;
        
        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        public XXXOmschrijving20e toekomstverwachting {
            get {
                return this.toekomstverwachtingField;
            }
            set {
                this.toekomstverwachtingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e toeenconcreteomschrijving {
            get {
                return this.toeenconcreteomschrijvingField;
            }
            set {
                this.toeenconcreteomschrijvingField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e VerwachteOntwikkelingen {
            get {
                return this.verwachteOntwikkelingenField;
            }
            set {
                this.verwachteOntwikkelingenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e OmschrijfTeVerwachtenOntwikkekingen {
            get {
                return this.omschrijfTeVerwachtenOntwikkekingenField;
            }
            set {
                this.omschrijfTeVerwachtenOntwikkekingenField = value;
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
