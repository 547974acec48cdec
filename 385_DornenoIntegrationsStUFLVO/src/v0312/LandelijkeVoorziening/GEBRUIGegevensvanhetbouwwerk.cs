namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class GEBRUIGegevensvanhetbouwwerk {
        
        private XXXOmschrijving20e naamBouwwerkField;
        
        private XXXOmschrijving20e postcodeField;
        
        private XXXNonNegativeInteger6e huisnummerField;
        
        private XXXOmschrijving20e huisnummerToevoegingField;
        
        private XXXOmschrijving30e straatnaamField;
        
        private XXXOmschrijving30e woonplaatsField;
        
        private XXXOmschrijving50e kadatraleAanduidingBouwwerkField;
        
        private XXXNonNegativeInteger6e bouwlagenBouwwerkField;
        
        private XXXNonNegativeInteger6e brutoVloeroppervlakteBouwwerkField;
        
        private XXXNonNegativeInteger6e hoogteHoogsteVloerBouwwerkField;
        
        private XXXNonNegativeInteger6e hoeveelheidPersonenBouwwerkField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving20e NaamBouwwerk {
            get {
                return this.naamBouwwerkField;
            }
            set {
                this.naamBouwwerkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e Postcode {
            get {
                return this.postcodeField;
            }
            set {
                this.postcodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e Huisnummer {
            get {
                return this.huisnummerField;
            }
            set {
                this.huisnummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e HuisnummerToevoeging {
            get {
                return this.huisnummerToevoegingField;
            }
            set {
                this.huisnummerToevoegingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving30e Straatnaam {
            get {
                return this.straatnaamField;
            }
            set {
                this.straatnaamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving30e Woonplaats {
            get {
                return this.woonplaatsField;
            }
            set {
                this.woonplaatsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving50e KadatraleAanduidingBouwwerk {
            get {
                return this.kadatraleAanduidingBouwwerkField;
            }
            set {
                this.kadatraleAanduidingBouwwerkField = value;
            }
        }
        
        /// <remarks/>
        public XXXNonNegativeInteger6e BouwlagenBouwwerk {
            get {
                return this.bouwlagenBouwwerkField;
            }
            set {
                this.bouwlagenBouwwerkField = value;
            }
        }
        
        /// <remarks/>
        public XXXNonNegativeInteger6e BrutoVloeroppervlakteBouwwerk {
            get {
                return this.brutoVloeroppervlakteBouwwerkField;
            }
            set {
                this.brutoVloeroppervlakteBouwwerkField = value;
            }
        }
        
        /// <remarks/>
        public XXXNonNegativeInteger6e HoogteHoogsteVloerBouwwerk {
            get {
                return this.hoogteHoogsteVloerBouwwerkField;
            }
            set {
                this.hoogteHoogsteVloerBouwwerkField = value;
            }
        }
        
        /// <remarks/>
        public XXXNonNegativeInteger6e HoeveelheidPersonenBouwwerk {
            get {
                return this.hoeveelheidPersonenBouwwerkField;
            }
            set {
                this.hoeveelheidPersonenBouwwerkField = value;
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
