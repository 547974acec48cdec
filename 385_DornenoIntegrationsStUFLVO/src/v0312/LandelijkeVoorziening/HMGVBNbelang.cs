namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    using System;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class HMGVBNbelang {
        
        private XXXOmschrijving750e belangBijVerkrijgenOmgevingsvergunningField;
        
        private XXXOmschrijving150e periodesRelevanteHandelingenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving750e BelangBijVerkrijgenOmgevingsvergunning {
            get {
                return this.belangBijVerkrijgenOmgevingsvergunningField;
            }
            set {
                this.belangBijVerkrijgenOmgevingsvergunningField = value;
            }
        }
        
        public XXXOmschrijving150e PeriodesRelevanteHandelingen {
            get {
                return this.periodesRelevanteHandelingenField;
            }
            set {
                this.periodesRelevanteHandelingenField = value;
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
