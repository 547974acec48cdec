namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class MWOBGBouwwerkennietzijndegebouwenoprichtenindeNoordzee {
        
        private XXXOmschrijving150e bouwwerkInNoordzeeField;
        
        private XXXOmschrijving20e bouwwerkInEEZField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving150e bouwwerkInNoordzee {
            get {
                return this.bouwwerkInNoordzeeField;
            }
            set {
                this.bouwwerkInNoordzeeField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e bouwwerkInEEZ {
            get {
                return this.bouwwerkInEEZField;
            }
            set {
                this.bouwwerkInEEZField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement")]
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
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
