#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class MILIEUExtramaatregelen {
        
        private XXXOmschrijving20e extraMaatregelenMilieuField;
        
        private XXXOmschrijving750e beschrijfMaatregelenField;
        
        private XXXOmschrijving750e extraMaatregelenMilieu_WaaromGeenMaatregelenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving20e ExtraMaatregelenMilieu {
            get {
                return this.extraMaatregelenMilieuField;
            }
            set {
                this.extraMaatregelenMilieuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e BeschrijfMaatregelen {
            get {
                return this.beschrijfMaatregelenField;
            }
            set {
                this.beschrijfMaatregelenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e ExtraMaatregelenMilieu_WaaromGeenMaatregelen {
            get {
                return this.extraMaatregelenMilieu_WaaromGeenMaatregelenField;
            }
            set {
                this.extraMaatregelenMilieu_WaaromGeenMaatregelenField = value;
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
