#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class GEBRUIDaadwerkelijkgebruik {
        
        private XXXOmschrijving750e gebruikGebouwAanvraagField;
        
        private XXXOmschrijving750e anderGebruikBouwwerkField;
        
        private GBRIncidenteleActiviteitenGrp[] gebruikField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving750e GebruikGebouwAanvraag {
            get {
                return this.gebruikGebouwAanvraagField;
            }
            set {
                this.gebruikGebouwAanvraagField = value;
            }
        }
        
        public XXXOmschrijving750e AnderGebruikBouwwerk {
            get {
                return this.anderGebruikBouwwerkField;
            }
            set {
                this.anderGebruikBouwwerkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("gebruik")]
        public GBRIncidenteleActiviteitenGrp[] gebruik {
            get {
                return this.gebruikField;
            }
            set {
                this.gebruikField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class GBRIncidenteleActiviteitenGrp {
        
        private XXXOmschrijving750e omschrijvingField;
        
        private XXXNonNegativeInteger3e aantalKeerPerJaarField;
        
        private XXXNonNegativeInteger6e aantalDeelnemersBezoekersField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e omschrijving {
            get {
                return this.omschrijvingField;
            }
            set {
                this.omschrijvingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger3e aantalKeerPerJaar {
            get {
                return this.aantalKeerPerJaarField;
            }
            set {
                this.aantalKeerPerJaarField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e aantalDeelnemersBezoekers {
            get {
                return this.aantalDeelnemersBezoekersField;
            }
            set {
                this.aantalDeelnemersBezoekersField = value;
            }
        }
    }
}
