#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class MILIEUInvloedbeschrijvingophetnatuurgebied {
        
        private XXXOmschrijving20e invloedbeschrijvingIndicatorField;
        
        private XXXOmschrijving20e compenserendeMaatregelenIndicatorField;
        
        private XXXOmschrijving750e maatregelbeschrijvingField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving20e InvloedbeschrijvingIndicator {
            get {
                return this.invloedbeschrijvingIndicatorField;
            }
            set {
                this.invloedbeschrijvingIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e CompenserendeMaatregelenIndicator {
            get {
                return this.compenserendeMaatregelenIndicatorField;
            }
            set {
                this.compenserendeMaatregelenIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e Maatregelbeschrijving {
            get {
                return this.maatregelbeschrijvingField;
            }
            set {
                this.maatregelbeschrijvingField = value;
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
