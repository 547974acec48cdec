namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class WOBGBeschoeiingoeververdedigingplaatsen {
        
        private XXXOmschrijving50e[] typeAanvraagBeschoeiingField;
        
        private XXXOmschrijving150e typeAanvraagBeschoeiing_otherField;
        
        private XXXOmschrijving20e[] materiaalBeschoeiingField;
        
        private XXXOmschrijving150e materiaalBeschoeiinghoutsoortField;
        
        private XXXOmschrijving150e materiaalBeschoeiing_materiaalBeschoeiing_otherField;
        
        private OmvangWaardeKunstwerk[] afmetingBeschoeiingField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeAanvraagBeschoeiing")]
        public XXXOmschrijving50e[] typeAanvraagBeschoeiing {
            get {
                return this.typeAanvraagBeschoeiingField;
            }
            set {
                this.typeAanvraagBeschoeiingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e typeAanvraagBeschoeiing_other {
            get {
                return this.typeAanvraagBeschoeiing_otherField;
            }
            set {
                this.typeAanvraagBeschoeiing_otherField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("materiaalBeschoeiing")]
        public XXXOmschrijving20e[] materiaalBeschoeiing {
            get {
                return this.materiaalBeschoeiingField;
            }
            set {
                this.materiaalBeschoeiingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e materiaalBeschoeiinghoutsoort {
            get {
                return this.materiaalBeschoeiinghoutsoortField;
            }
            set {
                this.materiaalBeschoeiinghoutsoortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e materiaalBeschoeiing_materiaalBeschoeiing_other {
            get {
                return this.materiaalBeschoeiing_materiaalBeschoeiing_otherField;
            }
            set {
                this.materiaalBeschoeiing_materiaalBeschoeiing_otherField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("afmetingBeschoeiing")]
        public OmvangWaardeKunstwerk[] afmetingBeschoeiing {
            get {
                return this.afmetingBeschoeiingField;
            }
            set {
                this.afmetingBeschoeiingField = value;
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
