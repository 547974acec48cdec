namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class GEBRUIDaadwerkelijkgebruik {
        
        private XXXOmschrijving750e gebruikGebouwAanvraagField;
        
        private XXXOmschrijving750e anderGebruikBouwwerkField;
        
        private GBRIncidenteleActiviteitenGrp[] gebruikField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving750e GebruikGebouwAanvraag {
            get {
                return this.gebruikGebouwAanvraagField;
            }
            set {
                this.gebruikGebouwAanvraagField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e AnderGebruikBouwwerk {
            get {
                return this.anderGebruikBouwwerkField;
            }
            set {
                this.anderGebruikBouwwerkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("gebruik")]
        public GBRIncidenteleActiviteitenGrp[] gebruik {
            get {
                return this.gebruikField;
            }
            set {
                this.gebruikField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArray(Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.Xml.Serialization.XmlArrayItem("extraElement")]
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
