#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class MILIEUMerbeoordelingsplicht {
        
        private XXXOmschrijving20e vermeldBijlageBesluitField;
        
        private XXXOmschrijving20e vermeldBijlageBesluit_DrempelwaardenOverschredenField;
        
        private XXXOmschrijving150e vermeldBijlageBesluit_CategorieMilieueffectrapportageField;
        
        private XXXOmschrijving20e vermeldBijlageBesluit_OmvangField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving20e VermeldBijlageBesluit {
            get {
                return this.vermeldBijlageBesluitField;
            }
            set {
                this.vermeldBijlageBesluitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e VermeldBijlageBesluit_DrempelwaardenOverschreden {
            get {
                return this.vermeldBijlageBesluit_DrempelwaardenOverschredenField;
            }
            set {
                this.vermeldBijlageBesluit_DrempelwaardenOverschredenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e VermeldBijlageBesluit_CategorieMilieueffectrapportage {
            get {
                return this.vermeldBijlageBesluit_CategorieMilieueffectrapportageField;
            }
            set {
                this.vermeldBijlageBesluit_CategorieMilieueffectrapportageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e VermeldBijlageBesluit_Omvang {
            get {
                return this.vermeldBijlageBesluit_OmvangField;
            }
            set {
                this.vermeldBijlageBesluit_OmvangField = value;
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
