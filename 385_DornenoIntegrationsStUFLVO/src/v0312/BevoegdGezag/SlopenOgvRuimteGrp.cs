namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class SlopenOgvRuimteGrp {
        
        private SORSlopeninhetkadervanhetbestemmingsplan sORSlopeninhetkadervanhetbestemmingsplanField;
        
        public SORSlopeninhetkadervanhetbestemmingsplan SORSlopeninhetkadervanhetbestemmingsplan {
            get {
                return this.sORSlopeninhetkadervanhetbestemmingsplanField;
            }
            set {
                this.sORSlopeninhetkadervanhetbestemmingsplanField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class SORSlopeninhetkadervanhetbestemmingsplan {
        
        private XXXOmschrijving20e vergunningVolgensBestemmingsplanField;
        
        private XXXOmschrijving750e aannemelijkheidAnderBouwwerkField;

        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving20e VergunningVolgensBestemmingsplan {
            get {
                return this.vergunningVolgensBestemmingsplanField;
            }
            set {
                this.vergunningVolgensBestemmingsplanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e AannemelijkheidAnderBouwwerk {
            get {
                return this.aannemelijkheidAnderBouwwerkField;
            }
            set {
                this.aannemelijkheidAnderBouwwerkField = value;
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
