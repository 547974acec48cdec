namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class BOUWEOnderdeelGrp {
        
        private XXXOmschrijving50e soortOnderdeelField;
        
        private XXXOmschrijving20e materiaalField;
        
        private XXXOmschrijving20e kleurField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving50e soortOnderdeel {
            get {
                return this.soortOnderdeelField;
            }
            set {
                this.soortOnderdeelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e materiaal {
            get {
                return this.materiaalField;
            }
            set {
                this.materiaalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e kleur {
            get {
                return this.kleurField;
            }
            set {
                this.kleurField = value;
            }
        }
    }
}
