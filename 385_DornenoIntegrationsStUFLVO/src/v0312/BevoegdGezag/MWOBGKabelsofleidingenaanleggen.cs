namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class MWOBGKabelsofleidingenaanleggen {
        
        private XXXOmschrijving100e[] typeAanlegLocatieField;
        
        private XXXOmschrijving20e horizonBoringKabelField;
        
        private XXXOmschrijving100e[] soortEnTypeKabelLeidingField;
        
        private AanvraagWaardeDataType soortEnTypeKabelLeidingleidingDrukField;
        
        private XXXOmschrijving20e soortEnTypeKabelLeidingsoortDrukLeidingField;
        
        private XXXOmschrijving20e gasleidingDrukSpecificatieField;
        
        private XXXOmschrijving150e soortDrukLeiding_soortDrukLeiding_otherField;
        
        private XXXOmschrijving150e soortEnTypeKabelLeidingsoortEnTypeKabelLeidingField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeAanlegLocatie")]
        public XXXOmschrijving100e[] typeAanlegLocatie {
            get {
                return this.typeAanlegLocatieField;
            }
            set {
                this.typeAanlegLocatieField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e horizonBoringKabel {
            get {
                return this.horizonBoringKabelField;
            }
            set {
                this.horizonBoringKabelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("soortEnTypeKabelLeiding")]
        public XXXOmschrijving100e[] soortEnTypeKabelLeiding {
            get {
                return this.soortEnTypeKabelLeidingField;
            }
            set {
                this.soortEnTypeKabelLeidingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType soortEnTypeKabelLeidingleidingDruk {
            get {
                return this.soortEnTypeKabelLeidingleidingDrukField;
            }
            set {
                this.soortEnTypeKabelLeidingleidingDrukField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e soortEnTypeKabelLeidingsoortDrukLeiding {
            get {
                return this.soortEnTypeKabelLeidingsoortDrukLeidingField;
            }
            set {
                this.soortEnTypeKabelLeidingsoortDrukLeidingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e gasleidingDrukSpecificatie {
            get {
                return this.gasleidingDrukSpecificatieField;
            }
            set {
                this.gasleidingDrukSpecificatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e soortDrukLeiding_soortDrukLeiding_other {
            get {
                return this.soortDrukLeiding_soortDrukLeiding_otherField;
            }
            set {
                this.soortDrukLeiding_soortDrukLeiding_otherField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e soortEnTypeKabelLeidingsoortEnTypeKabelLeiding {
            get {
                return this.soortEnTypeKabelLeidingsoortEnTypeKabelLeidingField;
            }
            set {
                this.soortEnTypeKabelLeidingsoortEnTypeKabelLeidingField = value;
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
