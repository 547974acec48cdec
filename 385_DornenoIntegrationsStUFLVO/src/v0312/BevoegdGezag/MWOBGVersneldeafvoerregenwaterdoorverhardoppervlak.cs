namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class MWOBGVersneldeafvoerregenwaterdoorverhardoppervlak {
        
        private XXXOmschrijving100e[] typeAanvraagVerhardOppervlakField;
        
        private XXXOmschrijving150e typeAanvraagVerhardOppervlak_otherField;
        
        private XXXOmschrijving150e soortOfTypeVerhardingField;
        
        private AanvraagWaardeDataType oppervlakteVerhardingField;
        
        private XXXOmschrijving750e wijzeVanAfvoerHemelwaterField;
        
        private XXXOmschrijving750e maatregelIvmVerhardingField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeAanvraagVerhardOppervlak")]
        public XXXOmschrijving100e[] typeAanvraagVerhardOppervlak {
            get {
                return this.typeAanvraagVerhardOppervlakField;
            }
            set {
                this.typeAanvraagVerhardOppervlakField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e typeAanvraagVerhardOppervlak_other {
            get {
                return this.typeAanvraagVerhardOppervlak_otherField;
            }
            set {
                this.typeAanvraagVerhardOppervlak_otherField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving150e soortOfTypeVerharding {
            get {
                return this.soortOfTypeVerhardingField;
            }
            set {
                this.soortOfTypeVerhardingField = value;
            }
        }
        
        /// <remarks/>
        public AanvraagWaardeDataType oppervlakteVerharding {
            get {
                return this.oppervlakteVerhardingField;
            }
            set {
                this.oppervlakteVerhardingField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e wijzeVanAfvoerHemelwater {
            get {
                return this.wijzeVanAfvoerHemelwaterField;
            }
            set {
                this.wijzeVanAfvoerHemelwaterField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e maatregelIvmVerharding {
            get {
                return this.maatregelIvmVerhardingField;
            }
            set {
                this.maatregelIvmVerhardingField = value;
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
