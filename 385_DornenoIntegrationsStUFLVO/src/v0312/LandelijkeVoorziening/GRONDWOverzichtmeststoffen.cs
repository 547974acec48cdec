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
    public class GRONDWOverzichtmeststoffen {
        
        private XXXOmschrijving150e naamMeststofField;
        
        private XXXOmschrijving20e mestKwaliteitskeurmerkField;
        
        private XXXOmschrijving50e mestKeurmerkOfNormField;
        
        private XXXOmschrijving150e mestVerbruikeenheidoppervlaktejaarField;
        
        private XXXNonNegativeInteger10e bemestingsfrequentieeenheidjaarField;
        
        private XXXNonNegativeInteger6e mestOppervlaktehaField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving150e NaamMeststof {
            get {
                return this.naamMeststofField;
            }
            set {
                this.naamMeststofField = value;
            }
        }
        
        public XXXOmschrijving20e MestKwaliteitskeurmerk {
            get {
                return this.mestKwaliteitskeurmerkField;
            }
            set {
                this.mestKwaliteitskeurmerkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving50e MestKeurmerkOfNorm {
            get {
                return this.mestKeurmerkOfNormField;
            }
            set {
                this.mestKeurmerkOfNormField = value;
            }
        }
        
        public XXXOmschrijving150e MestVerbruikeenheidoppervlaktejaar {
            get {
                return this.mestVerbruikeenheidoppervlaktejaarField;
            }
            set {
                this.mestVerbruikeenheidoppervlaktejaarField = value;
            }
        }
        
        public XXXNonNegativeInteger10e Bemestingsfrequentieeenheidjaar {
            get {
                return this.bemestingsfrequentieeenheidjaarField;
            }
            set {
                this.bemestingsfrequentieeenheidjaarField = value;
            }
        }
        
        public XXXNonNegativeInteger6e MestOppervlakteha {
            get {
                return this.mestOppervlaktehaField;
            }
            set {
                this.mestOppervlaktehaField = value;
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
