#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class BOUWENHoeveelheidwoningeneenheden {
        
        private XXXNonNegativeInteger6e aantalHuurwoningenField;
        
        private XXXNonNegativeInteger6e aantalHuurwooneenhedenField;
        
        private XXXNonNegativeInteger6e aantalKoopwoningenField;
        
        private XXXNonNegativeInteger6e aantalKoopwooneenhedenField;
        
        private XXXOmschrijving20e bewonerBouwwerkField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXNonNegativeInteger6e AantalHuurwoningen {
            get {
                return this.aantalHuurwoningenField;
            }
            set {
                this.aantalHuurwoningenField = value;
            }
        }
        
        public XXXNonNegativeInteger6e AantalHuurwooneenheden {
            get {
                return this.aantalHuurwooneenhedenField;
            }
            set {
                this.aantalHuurwooneenhedenField = value;
            }
        }
        
        public XXXNonNegativeInteger6e AantalKoopwoningen {
            get {
                return this.aantalKoopwoningenField;
            }
            set {
                this.aantalKoopwoningenField = value;
            }
        }
        
        public XXXNonNegativeInteger6e AantalKoopwooneenheden {
            get {
                return this.aantalKoopwooneenhedenField;
            }
            set {
                this.aantalKoopwooneenhedenField = value;
            }
        }
        
        public XXXOmschrijving20e BewonerBouwwerk {
            get {
                return this.bewonerBouwwerkField;
            }
            set {
                this.bewonerBouwwerkField = value;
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
