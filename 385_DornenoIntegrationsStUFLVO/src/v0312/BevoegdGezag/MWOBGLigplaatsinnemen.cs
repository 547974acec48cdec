namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class MWOBGLigplaatsinnemen {
        
        private XXXOmschrijving30e typeInnemenLigplaatsField;
        
        private XXXOmschrijving150e typeInnemenLigplaats_otherField;
        
        private XXXOmschrijving150e typeVaartuigOfWoonschipField;
        
        private AanvraagWaardeDataType lengteVaartuigOfWoonschipField;
        
        private AanvraagWaardeDataType hoogteVaartuigOfWoonschipField;
        
        private AanvraagWaardeDataType diepgangVaartuigOfWoonschipField;
        
        private XXXOmschrijving150e typeInnemenLigplaatsladingVaartuigField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving30e typeInnemenLigplaats {
            get {
                return this.typeInnemenLigplaatsField;
            }
            set {
                this.typeInnemenLigplaatsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e typeInnemenLigplaats_other {
            get {
                return this.typeInnemenLigplaats_otherField;
            }
            set {
                this.typeInnemenLigplaats_otherField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving150e typeVaartuigOfWoonschip {
            get {
                return this.typeVaartuigOfWoonschipField;
            }
            set {
                this.typeVaartuigOfWoonschipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType lengteVaartuigOfWoonschip {
            get {
                return this.lengteVaartuigOfWoonschipField;
            }
            set {
                this.lengteVaartuigOfWoonschipField = value;
            }
        }
        
        /// <remarks/>
        public AanvraagWaardeDataType hoogteVaartuigOfWoonschip {
            get {
                return this.hoogteVaartuigOfWoonschipField;
            }
            set {
                this.hoogteVaartuigOfWoonschipField = value;
            }
        }
        
        /// <remarks/>
        public AanvraagWaardeDataType diepgangVaartuigOfWoonschip {
            get {
                return this.diepgangVaartuigOfWoonschipField;
            }
            set {
                this.diepgangVaartuigOfWoonschipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e typeInnemenLigplaatsladingVaartuig {
            get {
                return this.typeInnemenLigplaatsladingVaartuigField;
            }
            set {
                this.typeInnemenLigplaatsladingVaartuigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement")]
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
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
