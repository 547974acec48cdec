namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class MONUMEBeschermdstadsofdorpsgezicht {
        
        private XXXOmschrijving20e mONSlopenField;
        
        private XXXOmschrijving20e mONVervangingTeSlopenBWField;
        
        private XXXOmschrijving750e mONSlopen_MONWatGaatGebeurenField;
        
        private XXXOmschrijving20e mONVervangingTeSlopenBW_OmgevingsvergunningAangevraagdField;
        
        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e MONSlopen {
            get {
                return this.mONSlopenField;
            }
            set {
                this.mONSlopenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e MONVervangingTeSlopenBW {
            get {
                return this.mONVervangingTeSlopenBWField;
            }
            set {
                this.mONVervangingTeSlopenBWField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e MONSlopen_MONWatGaatGebeuren {
            get {
                return this.mONSlopen_MONWatGaatGebeurenField;
            }
            set {
                this.mONSlopen_MONWatGaatGebeurenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e MONVervangingTeSlopenBW_OmgevingsvergunningAangevraagd {
            get {
                return this.mONVervangingTeSlopenBW_OmgevingsvergunningAangevraagdField;
            }
            set {
                this.mONVervangingTeSlopenBW_OmgevingsvergunningAangevraagdField = value;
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
