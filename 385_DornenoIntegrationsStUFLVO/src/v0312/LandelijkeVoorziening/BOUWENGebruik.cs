namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class BOUWENGebruik {
        
        private XXXOmschrijving30e[] huidigGebruikBouwwerkField;
        
        private XXXOmschrijving750e anderHuidigGebruikBouwwerkField;
        
        private XXXOmschrijving30e[] toekomstigGebruikBouwwerkField;
        
        private XXXNonNegativeInteger6e gebrOppWonenField;
        
        private XXXNonNegativeInteger6e vlOppVerblWonenField;
        
        private XXXOmschrijving750e anderToekomstigGebruikBouwwerkField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("HuidigGebruikBouwwerk")]
        public XXXOmschrijving30e[] HuidigGebruikBouwwerk {
            get {
                return this.huidigGebruikBouwwerkField;
            }
            set {
                this.huidigGebruikBouwwerkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e AnderHuidigGebruikBouwwerk {
            get {
                return this.anderHuidigGebruikBouwwerkField;
            }
            set {
                this.anderHuidigGebruikBouwwerkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ToekomstigGebruikBouwwerk")]
        public XXXOmschrijving30e[] ToekomstigGebruikBouwwerk {
            get {
                return this.toekomstigGebruikBouwwerkField;
            }
            set {
                this.toekomstigGebruikBouwwerkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e GebrOppWonen {
            get {
                return this.gebrOppWonenField;
            }
            set {
                this.gebrOppWonenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e VlOppVerblWonen {
            get {
                return this.vlOppVerblWonenField;
            }
            set {
                this.vlOppVerblWonenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e AnderToekomstigGebruikBouwwerk {
            get {
                return this.anderToekomstigGebruikBouwwerkField;
            }
            set {
                this.anderToekomstigGebruikBouwwerkField = value;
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
