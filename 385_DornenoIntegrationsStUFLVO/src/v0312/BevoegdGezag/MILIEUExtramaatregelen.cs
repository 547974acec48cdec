namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class MILIEUExtramaatregelen {
        
        private XXXOmschrijving20e extraMaatregelenMilieuField;
        
        private XXXOmschrijving750e beschrijfMaatregelenField;
        
        private XXXOmschrijving750e extraMaatregelenMilieu_WaaromGeenMaatregelenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving20e ExtraMaatregelenMilieu {
            get {
                return this.extraMaatregelenMilieuField;
            }
            set {
                this.extraMaatregelenMilieuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e BeschrijfMaatregelen {
            get {
                return this.beschrijfMaatregelenField;
            }
            set {
                this.beschrijfMaatregelenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e ExtraMaatregelenMilieu_WaaromGeenMaatregelen {
            get {
                return this.extraMaatregelenMilieu_WaaromGeenMaatregelenField;
            }
            set {
                this.extraMaatregelenMilieu_WaaromGeenMaatregelenField = value;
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
