using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class KAPPENAlgemeen {
        
        private XXXOmschrijving20e kapwerkzaamhedenField;
        
        private XXXOmschrijving750e namelijkField;
        
        private XXXNonNegativeInteger6e aantalHoutopstandenField;
        
        private XXXOmschrijving750e soortHoutopstandField;
        
        private XXXOmschrijving750e locatieHoutopstandField;
        
        private XXXOmschrijving750e diameterStamField;

        private XXXOmschrijving750e herbeplantenField;

        private XXXOmschrijving750e toelichtingField;

        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving20e Kapwerkzaamheden {
            get {
                return this.kapwerkzaamhedenField;
            }
            set {
                this.kapwerkzaamhedenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e Namelijk {
            get {
                return this.namelijkField;
            }
            set {
                this.namelijkField = value;
            }
        }
        
        public XXXNonNegativeInteger6e AantalHoutopstanden {
            get {
                return this.aantalHoutopstandenField;
            }
            set {
                this.aantalHoutopstandenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e SoortHoutopstand {
            get {
                return this.soortHoutopstandField;
            }
            set {
                this.soortHoutopstandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e LocatieHoutopstand {
            get {
                return this.locatieHoutopstandField;
            }
            set {
                this.locatieHoutopstandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e DiameterStam {
            get {
                return this.diameterStamField;
            }
            set {
                this.diameterStamField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e Herbeplanten {
            get {
                return this.herbeplantenField;
            }
            set {
                this.herbeplantenField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e Toelichting {
            get {
                return this.toelichtingField;
            }
            set {
                this.toelichtingField = value;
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
