#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class GEBRUISeizoensgebondenentijdelijk {
        
        private XXXOmschrijving20e seizoensgebondenGebruikField;
        
        private XXXOmschrijving20e beginSeizoenGebruikField;
        
        private XXXOmschrijving20e eindSeizoenGebruikField;
        
        private XXXOmschrijving20e tijdelijkGebruikField;
        
        private XXXNonNegativeInteger3e instandhoudTermijntijdelijkGebruikField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving20e SeizoensgebondenGebruik {
            get {
                return this.seizoensgebondenGebruikField;
            }
            set {
                this.seizoensgebondenGebruikField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e BeginSeizoenGebruik {
            get {
                return this.beginSeizoenGebruikField;
            }
            set {
                this.beginSeizoenGebruikField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e EindSeizoenGebruik {
            get {
                return this.eindSeizoenGebruikField;
            }
            set {
                this.eindSeizoenGebruikField = value;
            }
        }
        
        public XXXOmschrijving20e TijdelijkGebruik {
            get {
                return this.tijdelijkGebruikField;
            }
            set {
                this.tijdelijkGebruikField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger3e InstandhoudTermijntijdelijkGebruik {
            get {
                return this.instandhoudTermijntijdelijkGebruikField;
            }
            set {
                this.instandhoudTermijntijdelijkGebruikField = value;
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
