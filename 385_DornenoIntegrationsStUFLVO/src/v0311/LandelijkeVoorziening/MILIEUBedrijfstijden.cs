namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class MILIEUBedrijfstijden {
        
        private XXXOmschrijving750e openingstijdenField;
        
        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        public XXXOmschrijving750e Openingstijden {
            get {
                return this.openingstijdenField;
            }
            set {
                this.openingstijdenField = value;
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
