namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class MWGAanbrengeninofuitstroomvoorziening {
        
        private XXXOmschrijving150e aanbrengenInOfUitstroomvoorzieningField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving150e aanbrengenInOfUitstroomvoorziening {
            get {
                return this.aanbrengenInOfUitstroomvoorzieningField;
            }
            set {
                this.aanbrengenInOfUitstroomvoorzieningField = value;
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
