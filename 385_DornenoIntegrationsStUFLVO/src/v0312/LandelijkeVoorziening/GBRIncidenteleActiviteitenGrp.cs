namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class GBRIncidenteleActiviteitenGrp {
        
        private XXXOmschrijving750e omschrijvingField;
        
        private XXXNonNegativeInteger3e aantalKeerPerJaarField;
        
        private XXXNonNegativeInteger6e aantalDeelnemersBezoekersField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e omschrijving {
            get {
                return this.omschrijvingField;
            }
            set {
                this.omschrijvingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger3e aantalKeerPerJaar {
            get {
                return this.aantalKeerPerJaarField;
            }
            set {
                this.aantalKeerPerJaarField = value;
            }
        }
        
        /// <remarks/>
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
