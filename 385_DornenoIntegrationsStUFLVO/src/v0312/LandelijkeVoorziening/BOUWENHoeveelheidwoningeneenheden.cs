namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class BOUWENHoeveelheidwoningeneenheden {
        
        private XXXNonNegativeInteger6e aantalHuurwoningenField;
        
        private XXXNonNegativeInteger6e aantalHuurwooneenhedenField;
        
        private XXXNonNegativeInteger6e aantalKoopwoningenField;
        
        private XXXNonNegativeInteger6e aantalKoopwooneenhedenField;
        
        private XXXOmschrijving20e bewonerBouwwerkField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXNonNegativeInteger6e AantalHuurwoningen {
            get {
                return this.aantalHuurwoningenField;
            }
            set {
                this.aantalHuurwoningenField = value;
            }
        }
        
        /// <remarks/>
        public XXXNonNegativeInteger6e AantalHuurwooneenheden {
            get {
                return this.aantalHuurwooneenhedenField;
            }
            set {
                this.aantalHuurwooneenhedenField = value;
            }
        }
        
        /// <remarks/>
        public XXXNonNegativeInteger6e AantalKoopwoningen {
            get {
                return this.aantalKoopwoningenField;
            }
            set {
                this.aantalKoopwoningenField = value;
            }
        }
        
        /// <remarks/>
        public XXXNonNegativeInteger6e AantalKoopwooneenheden {
            get {
                return this.aantalKoopwooneenhedenField;
            }
            set {
                this.aantalKoopwooneenhedenField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e BewonerBouwwerk {
            get {
                return this.bewonerBouwwerkField;
            }
            set {
                this.bewonerBouwwerkField = value;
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
