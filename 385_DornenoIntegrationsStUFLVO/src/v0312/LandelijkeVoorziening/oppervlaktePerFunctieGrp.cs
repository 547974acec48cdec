namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class oppervlaktePerFunctieGrp {
        
        private XXXOmschrijving30e gebruiksFunctieField;
        
        private XXXNonNegativeInteger6e aantalPersonenField;
        
        private XXXNonNegativeInteger6e gebruiksOppervlakteField;
        
        private XXXNonNegativeInteger6e vloeroppervlakteVerblijfsgebiedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving30e gebruiksFunctie {
            get {
                return this.gebruiksFunctieField;
            }
            set {
                this.gebruiksFunctieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e aantalPersonen {
            get {
                return this.aantalPersonenField;
            }
            set {
                this.aantalPersonenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e gebruiksOppervlakte {
            get {
                return this.gebruiksOppervlakteField;
            }
            set {
                this.gebruiksOppervlakteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e vloeroppervlakteVerblijfsgebied {
            get {
                return this.vloeroppervlakteVerblijfsgebiedField;
            }
            set {
                this.vloeroppervlakteVerblijfsgebiedField = value;
            }
        }
    }
}
