#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class BOUWENWonenenzorg {
        
        private XXXOmschrijving100e[] soortWoningField;
        
        private XXXOmschrijving100e[] soortZorgvoorzieningField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute("SoortWoning")]
        public XXXOmschrijving100e[] SoortWoning {
            get {
                return this.soortWoningField;
            }
            set {
                this.soortWoningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SoortZorgvoorziening")]
        public XXXOmschrijving100e[] SoortZorgvoorziening {
            get {
                return this.soortZorgvoorzieningField;
            }
            set {
                this.soortZorgvoorzieningField = value;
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
