namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class MILIEUOngewonevoorvallen {
        
        private XXXOmschrijving20e kunnenOnvoorzieneGebeurtenissenOptredenField;
        
        private XXXOmschrijving750e beschrijfField;
        
        private XXXOmschrijving750e kunnenOnvoorzieneGebeurtenissenOptreden_VoorkomenField;
        
        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        public XXXOmschrijving20e KunnenOnvoorzieneGebeurtenissenOptreden {
            get {
                return this.kunnenOnvoorzieneGebeurtenissenOptredenField;
            }
            set {
                this.kunnenOnvoorzieneGebeurtenissenOptredenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e Beschrijf {
            get {
                return this.beschrijfField;
            }
            set {
                this.beschrijfField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e KunnenOnvoorzieneGebeurtenissenOptreden_Voorkomen {
            get {
                return this.kunnenOnvoorzieneGebeurtenissenOptreden_VoorkomenField;
            }
            set {
                this.kunnenOnvoorzieneGebeurtenissenOptreden_VoorkomenField = value;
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
