namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class HMGVBNbelang {
        
        private XXXOmschrijving750e belangBijVerkrijgenOmgevingsvergunningField;
        
        private XXXOmschrijving150e periodesRelevanteHandelingenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving750e BelangBijVerkrijgenOmgevingsvergunning {
            get {
                return this.belangBijVerkrijgenOmgevingsvergunningField;
            }
            set {
                this.belangBijVerkrijgenOmgevingsvergunningField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving150e PeriodesRelevanteHandelingen {
            get {
                return this.periodesRelevanteHandelingenField;
            }
            set {
                this.periodesRelevanteHandelingenField = value;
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
